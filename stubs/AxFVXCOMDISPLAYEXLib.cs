// Stand-in for the Zenlano library's display control (AxFVXCOMDISPLAYEXLib.AxZenlanoDisplayEx), a renderer that
// can't be had here: a plain control that shows the last image drawn at 1:1 and the rectangles drawn over it,
// layer by layer.
namespace AxFVXCOMDISPLAYEXLib
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using FVXCOMIMAGELib;

	[System.Windows.Forms.AxHost.ClsidAttribute("{6fd56334-320d-40af-b90d-5e59012fc711}")]
	public class AxZenlanoDisplayEx : System.Windows.Forms.AxHost
	{
		private Bitmap m_image;
		private readonly List<Tuple<int, Color, Rectangle>> m_overlay = new List<Tuple<int, Color, Rectangle>>();

		public AxZenlanoDisplayEx() : base("6fd56334-320d-40af-b90d-5e59012fc711")
		{
		}

		public virtual Color PenColor { get; set; }

		public virtual void CreateDisplay()
		{
			BackColor = Color.Black;
			DoubleBuffered = true;
			Invalidate();
		}

		public virtual void DrawImage(object pIZenlanoImage)
		{
			CZenlanoImageClass image = (CZenlanoImageClass)pIZenlanoImage;
			if (m_image != null)
			{
				m_image.Dispose();
			}
			m_image = image.ImageWidth > 0 && image.ImageHeight > 0 ? image.ToBitmap() : null;
			Invalidate();
		}

		public virtual void DrawData(int nLayer, object pIData)
		{
			FVDATASLib.FvRectangle rect = (FVDATASLib.FvRectangle)pIData;
			m_overlay.Add(Tuple.Create(nLayer, PenColor, Rectangle.FromLTRB((int)rect.xs, (int)rect.ys, (int)rect.xe, (int)rect.ye)));
			Invalidate();
		}

		// -1: every layer.
		public virtual void ClearOverlay(int nLayer)
		{
			m_overlay.RemoveAll(item => nLayer == -1 || item.Item1 == nLayer);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (m_image != null)
			{
				e.Graphics.DrawImageUnscaled(m_image, 0, 0);
			}
			foreach (Tuple<int, Color, Rectangle> item in m_overlay)
			{
				using (Pen pen = new Pen(item.Item2))
				{
					e.Graphics.DrawRectangle(pen, item.Item3);
				}
			}
		}
	}
}
