// Stand-in for the Zenlano library's file-access control (AxFVXCOMFILEACCESSLib.AxZenlanoFileAccess), which can't
// be had here: BMP files into and out of the image object, through System.Drawing. A failure throws; GetErrReport
// then gives its code (1: the file could not be read, 2: it could not be written), and 0 after a call that succeeded.
namespace AxFVXCOMFILEACCESSLib
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using FVXCOMIMAGELib;

	[System.Windows.Forms.AxHost.ClsidAttribute("{6040cbd4-0400-4af6-b602-9d404442ea74}")]
	public class AxZenlanoFileAccess : System.Windows.Forms.AxHost
	{
		private int m_errCode;

		public AxZenlanoFileAccess() : base("6040cbd4-0400-4af6-b602-9d404442ea74")
		{
		}

		public virtual string FilePath { get; set; }

		public virtual void LoadBitmap(object pIZenlanoImage)
		{
			m_errCode = 1;
			using (Bitmap bitmap = new Bitmap(FilePath))
			{
				if (!bitmap.RawFormat.Equals(ImageFormat.Bmp))
				{
					throw new ArgumentException("not a BMP file: " + FilePath);
				}
				((CZenlanoImageClass)pIZenlanoImage).FromBitmap(bitmap);
			}
			m_errCode = 0;
		}

		public virtual void SaveBitmap(object pIZenlanoImage)
		{
			m_errCode = 2;
			using (Bitmap bitmap = ((CZenlanoImageClass)pIZenlanoImage).ToBitmap())
			{
				bitmap.Save(FilePath, ImageFormat.Bmp);
			}
			m_errCode = 0;
		}

		public virtual void GetErrReport(ref int errRep)
		{
			errRep = m_errCode;
		}
	}
}
