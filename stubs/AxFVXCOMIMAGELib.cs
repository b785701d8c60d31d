// Stand-in for the Zenlano library's image control (AxFVXCOMIMAGELib.AxZenlanoImage) and its image object
// (FVXCOMIMAGELib), which can't be had here. The image object, what GetOcx() returns, is what every other
// control reads and writes: its form (width, height, bits per pixel, type) and its pixels, row by row.
namespace FVXCOMIMAGELib
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Runtime.InteropServices;

	public enum FVXIMAGE_IMAGE_TYPE
	{
		FVXIMAGE_GRAY = 0,
		FVXIMAGE_COLOR = 1,
	}

	[Guid("3cae5c0e-03f1-4830-b913-6553e1ce3de5")]
	public class CZenlanoImageClass
	{
		private int m_width;
		private int m_height;
		private int m_bitPerPixel = 8;
		private FVXIMAGE_IMAGE_TYPE m_type = FVXIMAGE_IMAGE_TYPE.FVXIMAGE_GRAY;

		internal byte[] Pixels = new byte[0];

		public int ImageWidth { get { return m_width; } set { m_width = value; Clear(); } }
		public int ImageHeight { get { return m_height; } set { m_height = value; Clear(); } }
		public int BitPerPixel { get { return m_bitPerPixel; } set { m_bitPerPixel = value; Clear(); } }
		public FVXIMAGE_IMAGE_TYPE ImageType { get { return m_type; } set { m_type = value; Clear(); } }

		internal bool IsGray8
		{
			get { return m_type == FVXIMAGE_IMAGE_TYPE.FVXIMAGE_GRAY && m_bitPerPixel == 8; }
		}

		private int Stride
		{
			get { return (m_width * m_bitPerPixel + 7) / 8; }
		}

		// A blank image of the form that is set.
		private void Clear()
		{
			Pixels = new byte[Stride * m_height];
		}

		public void CopyTo(object pIDstImage)
		{
			CZenlanoImageClass dst = (CZenlanoImageClass)pIDstImage;
			dst.m_width = m_width;
			dst.m_height = m_height;
			dst.m_bitPerPixel = m_bitPerPixel;
			dst.m_type = m_type;
			dst.Pixels = (byte[])Pixels.Clone();
		}

		// The pixels of a bitmap: an 8-bit one with a gray palette becomes a gray image of its levels, any other
		// keeps its own bits per pixel.
		internal void FromBitmap(Bitmap bitmap)
		{
			ColorPalette palette = bitmap.Palette;
			bool gray = bitmap.PixelFormat == PixelFormat.Format8bppIndexed && Array.TrueForAll(palette.Entries, c => c.R == c.G && c.G == c.B);
			m_width = bitmap.Width;
			m_height = bitmap.Height;
			m_bitPerPixel = Image.GetPixelFormatSize(bitmap.PixelFormat);
			m_type = gray ? FVXIMAGE_IMAGE_TYPE.FVXIMAGE_GRAY : FVXIMAGE_IMAGE_TYPE.FVXIMAGE_COLOR;
			Clear();
			CopyRows(bitmap, ImageLockMode.ReadOnly);
			if (gray)
			{
				for (int i = 0; i < Pixels.Length; i++)
				{
					Pixels[i] = palette.Entries[Pixels[i]].R;
				}
			}
		}

		// An 8-bit gray bitmap of the image: the stand-in shows and saves 8-bit gray images only.
		internal Bitmap ToBitmap()
		{
			if (!IsGray8)
			{
				throw new NotSupportedException("not an 8-bit gray image");
			}
			Bitmap bitmap = new Bitmap(m_width, m_height, PixelFormat.Format8bppIndexed);
			ColorPalette palette = bitmap.Palette;
			for (int i = 0; i < 256; i++)
			{
				palette.Entries[i] = Color.FromArgb(i, i, i);
			}
			bitmap.Palette = palette;
			CopyRows(bitmap, ImageLockMode.WriteOnly);
			return bitmap;
		}

		private void CopyRows(Bitmap bitmap, ImageLockMode mode)
		{
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, m_width, m_height), mode, bitmap.PixelFormat);
			try
			{
				for (int y = 0; y < m_height; y++)
				{
					IntPtr row = new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride);
					if (mode == ImageLockMode.ReadOnly)
					{
						Marshal.Copy(row, Pixels, y * Stride, Stride);
					}
					else
					{
						Marshal.Copy(Pixels, y * Stride, row, Stride);
					}
				}
			}
			finally
			{
				bitmap.UnlockBits(data);
			}
		}
	}
}

namespace AxFVXCOMIMAGELib
{
	using FVXCOMIMAGELib;

	[System.Windows.Forms.AxHost.ClsidAttribute("{3cae5c0e-03f1-4830-b913-6553e1ce3de5}")]
	public class AxZenlanoImage : System.Windows.Forms.AxHost
	{
		private CZenlanoImageClass ocx;

		public AxZenlanoImage() : base("3cae5c0e-03f1-4830-b913-6553e1ce3de5")
		{
		}

		public virtual int ImageWidth { get { return ocx.ImageWidth; } set { ocx.ImageWidth = value; } }
		public virtual int ImageHeight { get { return ocx.ImageHeight; } set { ocx.ImageHeight = value; } }
		public virtual int BitPerPixel { get { return ocx.BitPerPixel; } set { ocx.BitPerPixel = value; } }
		public virtual FVXIMAGE_IMAGE_TYPE ImageType { get { return ocx.ImageType; } set { ocx.ImageType = value; } }

		public virtual void CopyTo(object pIDstImage)
		{
			ocx.CopyTo(pIDstImage);
		}

		protected override void AttachInterfaces()
		{
			ocx = (CZenlanoImageClass)GetOcx();
		}
	}
}
