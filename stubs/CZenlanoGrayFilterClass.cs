// Stand-in for the Zenlano library's gray filter (BriviRa.CZenlanoGrayFilterClass, the object of
// AxBriviRa.AxZenlanoGrayFilter), which can't be had here. It filters 8-bit gray images for real: each filter
// writes the destination only inside the inspect area (the whole image until one is set) and off the image's
// one-pixel border, every result clamped to 0-255. The members that GrayFilter never calls throw.
namespace BriviRa
{
	using System;
	using System.Linq;
	using System.Runtime.InteropServices;
	using FVDATASLib;
	using FVXCOMIMAGELib;

	[Guid("71f8ad2e-7215-11d5-8e38-00024404787b")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CZenlanoGrayFilterClass : ZenlanoGrayFilter
	{
		// xs, ys, xe, ye, corners inclusive; null: the whole image.
		private int[] m_area;

		public void SetInspectArea(object pIRectangle)
		{
			FvRectangle rect = (FvRectangle)pIRectangle;
			m_area = new int[] { (int)rect.xs, (int)rect.ys, (int)rect.xe, (int)rect.ye };
		}

		// filter(p) is the value at the pixel, where p(dx, dy) is the source at that offset from it.
		private void Apply(object pIZenlanoSrcImage, object pIZenlanoDstImage, Func<Func<int, int, int>, int> filter)
		{
			CZenlanoImageClass src = (CZenlanoImageClass)pIZenlanoSrcImage;
			byte[] dst = ((CZenlanoImageClass)pIZenlanoDstImage).Pixels;
			int width = src.ImageWidth;
			int xs = 1, ys = 1, xe = width - 2, ye = src.ImageHeight - 2;
			if (m_area != null)
			{
				xs = Math.Max(xs, m_area[0]);
				ys = Math.Max(ys, m_area[1]);
				xe = Math.Min(xe, m_area[2]);
				ye = Math.Min(ye, m_area[3]);
			}
			int x = 0, y = 0;
			Func<int, int, int> p = (dx, dy) => src.Pixels[(y + dy) * width + x + dx];
			for (y = ys; y <= ye; y++)
			{
				for (x = xs; x <= xe; x++)
				{
					dst[y * width + x] = (byte)Math.Max(0, Math.Min(255, filter(p)));
				}
			}
		}

		private static int[] Neighbours8(Func<int, int, int> p)
		{
			return new int[] { p(-1, -1), p(0, -1), p(1, -1), p(-1, 0), p(1, 0), p(-1, 1), p(0, 1), p(1, 1) };
		}

		private static int[] Neighbours4(Func<int, int, int> p)
		{
			return new int[] { p(0, -1), p(-1, 0), p(1, 0), p(0, 1) };
		}

		private static int Directions(DIRECTION_TYPE sDirection, int xPart, int yPart)
		{
			return sDirection == DIRECTION_TYPE.X_DIRECTION ? xPart : sDirection == DIRECTION_TYPE.Y_DIRECTION ? yPart : xPart + yPart;
		}

		public void Averaging(object pIZenlanoSrcImage, object pIZenlanoDstImage)
		{
			Apply(pIZenlanoSrcImage, pIZenlanoDstImage, p => (p(0, 0) + Neighbours8(p).Sum()) / 9);
		}

		public void Laplacian(object pIZenlanoSrcImage, object pIZenlanoDstImage)
		{
			Apply(pIZenlanoSrcImage, pIZenlanoDstImage, p => Math.Abs(8 * p(0, 0) - Neighbours8(p).Sum()));
		}

		public void MaxFilter(object pIZenlanoSrcImage, object pIZenlanoDstImage)
		{
			Apply(pIZenlanoSrcImage, pIZenlanoDstImage, p => Math.Max(p(0, 0), Neighbours8(p).Max()));
		}

		public void MinFilter(object pIZenlanoSrcImage, object pIZenlanoDstImage)
		{
			Apply(pIZenlanoSrcImage, pIZenlanoDstImage, p => Math.Min(p(0, 0), Neighbours8(p).Min()));
		}

		public void Max4Filter(object pIZenlanoSrcImage, object pIZenlanoDstImage, MINMAX4_MODE_TYPE sMode)
		{
			Apply(pIZenlanoSrcImage, pIZenlanoDstImage, p => Math.Max(p(0, 0), Neighbours4(p).Max()));
		}

		public void Min4Filter(object pIZenlanoSrcImage, object pIZenlanoDstImage, MINMAX4_MODE_TYPE sMode)
		{
			Apply(pIZenlanoSrcImage, pIZenlanoDstImage, p => Math.Min(p(0, 0), Neighbours4(p).Min()));
		}

		public void Median(object pIZenlanoSrcImage, object pIZenlanoDstImage)
		{
			Apply(pIZenlanoSrcImage, pIZenlanoDstImage, p => Neighbours8(p).Concat(new int[] { p(0, 0) }).OrderBy(v => v).ElementAt(4));
		}

		public void Roberts(object pIZenlanoSrcImage, object pIZenlanoDstImage)
		{
			Apply(pIZenlanoSrcImage, pIZenlanoDstImage, p => Math.Abs(p(0, 0) - p(1, 1)) + Math.Abs(p(1, 0) - p(0, 1)));
		}

		public void Sobel(object pIZenlanoSrcImage, object pIZenlanoDstImage, DIRECTION_TYPE sDirection)
		{
			Apply(pIZenlanoSrcImage, pIZenlanoDstImage, p => Directions(sDirection,
				Math.Abs(p(1, -1) + 2 * p(1, 0) + p(1, 1) - p(-1, -1) - 2 * p(-1, 0) - p(-1, 1)),
				Math.Abs(p(-1, 1) + 2 * p(0, 1) + p(1, 1) - p(-1, -1) - 2 * p(0, -1) - p(1, -1))));
		}

		public void Fdefferential(object pIZenlanoSrcImage, object pIZenlanoDstImage, DIRECTION_TYPE sDirection)
		{
			Apply(pIZenlanoSrcImage, pIZenlanoDstImage, p => Directions(sDirection, Math.Abs(p(1, 0) - p(0, 0)), Math.Abs(p(0, 1) - p(0, 0))));
		}

		public void Sdefferential(object pIZenlanoSrcImage, object pIZenlanoDstImage)
		{
			Apply(pIZenlanoSrcImage, pIZenlanoDstImage, p => Math.Abs(4 * p(0, 0) - Neighbours4(p).Sum()));
		}

		public void Sharp(object pIZenlanoSrcImage, object pIZenlanoDstImage)
		{
			Apply(pIZenlanoSrcImage, pIZenlanoDstImage, p => 5 * p(0, 0) - Neighbours4(p).Sum());
		}

		// The level 128 is the zero of a signed value kept in 8 bits.
		public void ZeroCross(object pIZenlanoSrcImage, object pIZenlanoDstImage, short sNeib, short sVal)
		{
			AnyCross(pIZenlanoSrcImage, pIZenlanoDstImage, sNeib, 128, sVal);
		}

		// sVal where the pixel is at or above sBias and one of its sNeib (4 or 8) neighbours below it, else 0.
		public void AnyCross(object pIZenlanoSrcImage, object pIZenlanoDstImage, short sNeib, short sBias, short sVal)
		{
			Apply(pIZenlanoSrcImage, pIZenlanoDstImage, p =>
				p(0, 0) >= sBias && (sNeib == 4 ? Neighbours4(p) : Neighbours8(p)).Any(v => v < sBias) ? sVal : 0);
		}

		public int InpArea_SX { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int InpArea_SY { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int InpArea_EX { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int InpArea_EY { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public void GetErrReport(out int errRep) { throw new NotSupportedException(); }
		public void GetInspectArea(object pIData) { throw new NotSupportedException(); }
		public void Add(object pIZenlanoSrcImage1, object pIZenlanoSrcImage2, object pIZenlanoDstImage) { throw new NotSupportedException(); }
		public void Sub(object pIZenlanoSrcImage1, object pIZenlanoSrcImage2, object pIZenlanoDstImage) { throw new NotSupportedException(); }
		public void ShowPropertyPage() { throw new NotSupportedException(); }
		public void GrayConv(object pIZenlanoSrcImage, object pIZenlanoDstImage, GRAY_CONV_TYPE type, int aparam, int bparam, object pTable) { throw new NotSupportedException(); }
		public void Reversed(object pISrcZenlanoImage, object pIDstZenlanoImage) { throw new NotSupportedException(); }
		public void SetLinerSize(int x, int y) { throw new NotSupportedException(); }
		public void SetLinerData(int x, int y, double dVal) { throw new NotSupportedException(); }
		public void Liner(object pIZenlanoSrcImage, object pIZenlanoDstImage) { throw new NotSupportedException(); }
		public void SetLinerDenominator(int nVal) { throw new NotSupportedException(); }
		public void LinerDialog() { throw new NotSupportedException(); }
		public void SetLinerPresetIndexNo(int nNo) { throw new NotSupportedException(); }
		public void AboutBox() { throw new NotSupportedException(); }
	}
}
