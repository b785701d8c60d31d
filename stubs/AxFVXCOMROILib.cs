// Stand-in for the Zenlano library's ROI control (AxFVXCOMROILib.AxZenlanoROI), which can't be had here: a plain
// modal dialog of a rectangle's corners on an image, bounded by its size.
namespace AxFVXCOMROILib
{
	using System;
	using System.Windows.Forms;
	using FVDATASLib;
	using FVXCOMIMAGELib;

	[System.Windows.Forms.AxHost.ClsidAttribute("{752710c8-6350-4b4a-805c-11a12a7077be}")]
	public class AxZenlanoROI : System.Windows.Forms.AxHost
	{
		private readonly FvRectangle m_rect = new FvRectangleClass();

		public AxZenlanoROI() : base("752710c8-6350-4b4a-805c-11a12a7077be")
		{
		}

		public virtual bool UsePoint { get; set; }

		// 1 when the rectangle has width and height, else 0.
		public virtual int CheckRectangle
		{
			get { return (m_rect.xs != m_rect.xe && m_rect.ys != m_rect.ye) ? 1 : 0; }
		}

		public virtual void SetRectangle(object pIRectangle)
		{
			CopyRectangle((FvRectangle)pIRectangle, m_rect);
		}

		public virtual void GetRectangle(object pIRectangle)
		{
			CopyRectangle(m_rect, (FvRectangle)pIRectangle);
		}

		// errCode: 1 on OK, 0 on Cancel.
		public virtual void MakeROIDialog(object pIZenlanoImage, ref int errCode)
		{
			CZenlanoImageClass image = (CZenlanoImageClass)pIZenlanoImage;
			using (frmROI dialog = new frmROI())
			{
				NumericUpDown[] boxes = { dialog.nudXs, dialog.nudYs, dialog.nudXe, dialog.nudYe };
				double[] corners = { m_rect.xs, m_rect.ys, m_rect.xe, m_rect.ye };
				for (int i = 0; i < 4; i++)
				{
					boxes[i].Maximum = Math.Max(0, (i % 2 == 0 ? image.ImageWidth : image.ImageHeight) - 1);
					boxes[i].Value = Math.Min(boxes[i].Maximum, Math.Max(0, (decimal)corners[i]));
				}
				errCode = 0;
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					m_rect.xs = (double)dialog.nudXs.Value;
					m_rect.ys = (double)dialog.nudYs.Value;
					m_rect.xe = (double)dialog.nudXe.Value;
					m_rect.ye = (double)dialog.nudYe.Value;
					errCode = 1;
				}
			}
		}

		private static void CopyRectangle(FvRectangle src, FvRectangle dst)
		{
			dst.xs = src.xs;
			dst.ys = src.ys;
			dst.xe = src.xe;
			dst.ye = src.ye;
		}
	}

	public class frmROI : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStart;
		private System.Windows.Forms.Label lblEnd;
		internal System.Windows.Forms.NumericUpDown nudXs;
		internal System.Windows.Forms.NumericUpDown nudYs;
		internal System.Windows.Forms.NumericUpDown nudXe;
		internal System.Windows.Forms.NumericUpDown nudYe;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public frmROI()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblStart = new System.Windows.Forms.Label();
			this.lblEnd = new System.Windows.Forms.Label();
			this.nudXs = new System.Windows.Forms.NumericUpDown();
			this.nudYs = new System.Windows.Forms.NumericUpDown();
			this.nudXe = new System.Windows.Forms.NumericUpDown();
			this.nudYe = new System.Windows.Forms.NumericUpDown();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblStart
			// 
			this.lblStart.Location = new System.Drawing.Point(12, 14);
			this.lblStart.Name = "lblStart";
			this.lblStart.Size = new System.Drawing.Size(70, 20);
			this.lblStart.Text = "始点 X, Y";
			// 
			// lblEnd
			// 
			this.lblEnd.Location = new System.Drawing.Point(12, 44);
			this.lblEnd.Name = "lblEnd";
			this.lblEnd.Size = new System.Drawing.Size(70, 20);
			this.lblEnd.Text = "終点 X, Y";
			// 
			// nudXs
			// 
			this.nudXs.Location = new System.Drawing.Point(88, 12);
			this.nudXs.Name = "nudXs";
			this.nudXs.Size = new System.Drawing.Size(70, 19);
			this.nudXs.TabIndex = 0;
			// 
			// nudYs
			// 
			this.nudYs.Location = new System.Drawing.Point(164, 12);
			this.nudYs.Name = "nudYs";
			this.nudYs.Size = new System.Drawing.Size(70, 19);
			this.nudYs.TabIndex = 1;
			// 
			// nudXe
			// 
			this.nudXe.Location = new System.Drawing.Point(88, 42);
			this.nudXe.Name = "nudXe";
			this.nudXe.Size = new System.Drawing.Size(70, 19);
			this.nudXe.TabIndex = 2;
			// 
			// nudYe
			// 
			this.nudYe.Location = new System.Drawing.Point(164, 42);
			this.nudYe.Name = "nudYe";
			this.nudYe.Size = new System.Drawing.Size(70, 19);
			this.nudYe.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(78, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(159, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "キャンセル";
			// 
			// frmROI
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(248, 111);
			this.Controls.Add(this.lblStart);
			this.Controls.Add(this.lblEnd);
			this.Controls.Add(this.nudXs);
			this.Controls.Add(this.nudYs);
			this.Controls.Add(this.nudXe);
			this.Controls.Add(this.nudYe);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmROI";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "処理範囲";
			this.ResumeLayout(false);
		}
	}
}
