// Stand-in for the Zenlano library's video control (AxFVXCOMVIDEOLib.AxZenlanoVideo) and its camera, a device that
// can't be had here. The video configuration file is plain text, the frame's width and height (stubs/SampleVideo.conf);
// each grab gives an 8-bit gray test pattern that moves from one frame to the next. A failure throws; GetErrReport
// then gives its code (1: the camera could not be opened, 2: no camera is open), and 0 after a call that succeeded.
namespace AxFVXCOMVIDEOLib
{
	using System;
	using System.IO;
	using FVXCOMIMAGELib;

	[System.Windows.Forms.AxHost.ClsidAttribute("{b3b26e31-86fd-499e-b0b9-6d4a1569cbc1}")]
	public class AxZenlanoVideo : System.Windows.Forms.AxHost
	{
		private int m_errCode;
		private bool m_opened;
		private int m_width;
		private int m_height;
		private int m_frame;

		public AxZenlanoVideo() : base("b3b26e31-86fd-499e-b0b9-6d4a1569cbc1")
		{
		}

		public virtual string VideoConfFile { get; set; }

		public virtual void OpenDevice()
		{
			m_errCode = 1;
			string[] sizes = File.ReadAllText(VideoConfFile).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (sizes.Length != 2 || !int.TryParse(sizes[0], out m_width) || !int.TryParse(sizes[1], out m_height) || m_width <= 0 || m_height <= 0)
			{
				throw new InvalidDataException("not a video configuration file: " + VideoConfFile);
			}
			m_opened = true;
			m_errCode = 0;
		}

		public virtual void CloseDevice()
		{
			m_opened = false;
		}

		// The image becomes 8-bit gray of the frame's size.
		public virtual void ChangeImageSize(object pIZenlanoImage)
		{
			CZenlanoImageClass image = (CZenlanoImageClass)pIZenlanoImage;
			image.BitPerPixel = 8;
			image.ImageType = FVXIMAGE_IMAGE_TYPE.FVXIMAGE_GRAY;
			image.ImageWidth = m_width;
			image.ImageHeight = m_height;
		}

		public virtual void GrabSync(object pIZenlanoImage)
		{
			CZenlanoImageClass image = (CZenlanoImageClass)pIZenlanoImage;
			if (!m_opened)
			{
				m_errCode = 2;
				throw new InvalidOperationException("no camera is open");
			}
			m_frame++;
			for (int y = 0; y < m_height; y++)
			{
				for (int x = 0; x < m_width; x++)
				{
					image.Pixels[y * m_width + x] = (byte)((x + y + 8 * m_frame) % 256);
				}
			}
			m_errCode = 0;
		}

		public virtual void GetErrReport(ref int errRep)
		{
			errRep = m_errCode;
		}
	}
}
