/*
 * Drives frmMain's private handlers by reflection, as its buttons would, and checks the image
 * control's pixels, size and bit depth, what the display draws, and the error codes its controls
 * report. Each test gets a new form and its own temporary directory, and disposing the test
 * deletes both. Click runs a handler synchronously while a timer answers or cancels every window
 * it opens, so the modal dialogs never wait for a user. SetImage and Expected build 5×4 inputs and
 * results, and the filter and region tests compare whole pixel arrays against them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxFVXCOMROILib;
using FVXCOMIMAGELib;
using GrayFilter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GrayFilter.Tests
{
	// frmMain as Main creates it, its handlers called as its buttons call them; the windows that a handler opens are
	// answered by the test, or closed as with Cancel.
	public class GrayFilterTests : IDisposable
	{
		// 5×4, rows from the top; the level 128 is crossed between its pixels.
		private static readonly byte[] Source =
		{
			100, 110, 130, 135, 135,
			105, 130, 132, 136, 138,
			108,  20, 128, 140, 142,
			110, 115, 129, 138, 145,
		};
		// The pixels off the border: (1,1) (2,1) (3,1) (1,2) (2,2) (3,2).
		private static readonly int[] Inside = { 6, 7, 8, 11, 12, 13 };

		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts from a fresh, unloaded
		/// form.
		/// </summary>
		private readonly frmMain form = new frmMain();
		/// <summary>
		/// A random name keeps each test's files apart, and Dispose removes the folder with
		/// everything written into it.
		/// </summary>
		private readonly string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public GrayFilterTests()
		{
			Directory.CreateDirectory(directory);
		}

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(directory, true);
		}

		private T Field<T>(string name)
		{
			// Reads a private instance field of frmMain, so a control renamed on the form fails
			// here with a null reference.
			return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private CZenlanoImageClass Image
		{
			// The filter and file tests read and write pixels through the control object behind
			// the ActiveX wrapper, not through the wrapper itself.
			get { return (CZenlanoImageClass)Field<AxFVXCOMIMAGELib.AxZenlanoImage>("axZenlanoImage1").GetOcx(); }
		}

		private void SetImage(int width, int height, byte[] pixels)
		{
			Image.ImageWidth = width;
			Image.ImageHeight = height;
			// The array is cloned so that filtering in place can never alter Source or an expected
			// array.
			Image.Pixels = (byte[])pixels.Clone();
		}

		// The source with the pixels off the border set to these values.
		private static byte[] Expected(params int[] inside)
		{
			// For example, Expected(0, 0, 0, 0, 0, 0) zeroes indices 6, 7, 8, 11, 12 and 13 (index
			// = y × 5 + x) and leaves the 14 border pixels as in Source.
			byte[] expected = (byte[])Source.Clone();
			for (int i = 0; i < Inside.Length; i++)
			{
				expected[Inside[i]] = (byte)inside[i];
			}
			return expected;
		}

		// Calls the handler; each window it opens is given to answer, which returns whether it closed it, else it
		// is closed as with Cancel. Returns the windows' types, in order.
		private List<string> Click(string handler, Func<Form, bool> answer = null, EventArgs e = null)
		{
			List<string> opened = new List<string>();
			HashSet<Form> answered = new HashSet<Form>();
			// The handler runs on this thread, and a modal dialog's own message loop keeps this
			// timer ticking, so the windows are handled while Invoke is still waiting.
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += (sender, args) =>
				{
					foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
					{
						// The set makes each window count once, even if it stays open across
						// several ticks.
						if (open != form && open.Visible && answered.Add(open))
						{
							opened.Add(open.GetType().Name);
							if (answer == null || !answer(open))
							{
								// Setting DialogResult on a modal form closes it, which lets the
								// handler go on as after Cancel.
								open.DialogResult = DialogResult.Cancel;
							}
						}
					}
				};
				timer.Start();
				// Invoke returns only after the handler and every dialog it opened are done.
				typeof(frmMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e ?? EventArgs.Empty });
			}
			return opened;
		}

		// A file dialog's Open or Save.
		private static bool Ok(Form dialog)
		{
			// The dialog's AcceptButton is its Open or Save button.
			dialog.AcceptButton.PerformClick();
			return true;
		}

		private static bool Press(Form dialog, string button)
		{
			((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
			return true;
		}

		// The start's two dialogs: the licence accepted, then the camera's configuration file, or none.
		private static bool Start(Form dialog, string videoConfFile)
		{
			if (dialog is frmSelectvideoConfFile camera)
			{
				// With no path the box is checked, so the camera is not used.
				camera.chkNotUseCamera.Checked = videoConfFile == null;
				camera.Controls.Find("txtVideoConfFilePath", true)[0].Text = videoConfFile;
				return Press(dialog, "btnOK");
			}
			// Any other window gets false and is closed by Click as with Cancel.
			return dialog is frmLicense && Press(dialog, "btnAgree");
		}

		private Color Shown(int x, int y)
		{
			// The display is rendered into a bitmap of its own size, so x and y are client
			// coordinates of the display.
			Control display = Field<Control>("axZenlanoDisplayEx1");
			using (Bitmap bitmap = new Bitmap(display.Width, display.Height))
			{
				display.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
				return bitmap.GetPixel(x, y);
			}
		}

		private int ErrCode(string control)
		{
			int errCode = 0;
			object target = Field<object>(control);
			object[] args = { errCode };
			// Invoke writes a by-reference or out parameter back into args, so args[0] holds the
			// code the control reports.
			target.GetType().GetMethod("GetErrReport").Invoke(target, args);
			return (int)args[0];
		}

		[Fact]
		public void Start_WithoutCamera_OpensTheMainWindowWithTheGrayFilterAttached()
		{
			Assert.Equal(new[] { "frmLicense", "frmSelectvideoConfFile" }, Click("frmMain_Load", dialog => Start(dialog, null)));
			// Without a camera the Grab button stays disabled.
			Assert.False(Field<Button>("btnGrab").Enabled);

			SetImage(5, 4, Source);
			Click("btnAveraging_Click");
			// The pixels change only if the gray filter is attached to the image.
			Assert.NotEqual(Source, Image.Pixels);
		}

		[Fact]
		public void Camera_FirstFrameAtStart_GrabGivesTheNext_CloseClosesIt()
		{
			// The sample configuration lies five levels up from the test's output folder.
			string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/SampleVideo.conf");
			Assert.Equal(2, Click("frmMain_Load", dialog => Start(dialog, sample)).Count);
			Assert.True(Field<Button>("btnGrab").Enabled);
			Assert.Equal(new[] { 640, 480, 8 }, new[] { Image.ImageWidth, Image.ImageHeight, Image.BitPerPixel });
			byte[] first = (byte[])Image.Pixels.Clone();

			Assert.Empty(Click("btnGrab_Click"));
			Assert.NotEqual(first, Image.Pixels);
			// Index 640 + 1 is pixel (1,1) of a 640-wide image, and the display shows it as a gray
			// whose red part equals it.
			Assert.Equal(Image.Pixels[640 + 1], Shown(1, 1).R);

			Click("frmMain_FormClosed", e: new FormClosedEventArgs(CloseReason.UserClosing));
			// After the form is closed, Grab reports a failure in a message box and the video
			// control holds an error code.
			Assert.Equal(new[] { "MessageBoxForm" }, Click("btnGrab_Click"));
			Assert.NotEqual(0, ErrCode("axZenlanoVideo1"));
		}

		[Fact]
		public void Camera_OpenFailure_ShowsTheErrorAndGoesOnWithImageFiles()
		{
			string notConf = Path.Combine(directory, "camera.txt");
			File.WriteAllText(notConf, "640 x 480");
			// A text file as the camera configuration adds a message box after the two start
			// dialogs, and the program goes on with Grab disabled.
			Assert.Equal(new[] { "frmLicense", "frmSelectvideoConfFile", "MessageBoxForm" }, Click("frmMain_Load", dialog => Start(dialog, notConf)));
			Assert.False(Field<Button>("btnGrab").Enabled);
			Assert.NotEqual(0, ErrCode("axZenlanoVideo1"));
		}

		[Fact]
		public void LoadImage_ShowsAGrayBmp_CancelKeepsTheImage_AndTurnsAColourOneIntoBlankGray()
		{
			string gray = Path.Combine(directory, "gray.bmp");
			WriteGrayBmp(gray, 5, 4, Source);
			Field<OpenFileDialog>("openFileDialog1").FileName = gray;
			Assert.Equal(new[] { "DialogForm" }, Click("btnLoadImage_Click", Ok));
			Assert.Equal(Source, Image.Pixels);
			Assert.Equal(new[] { 5, 4, 8 }, new[] { Image.ImageWidth, Image.ImageHeight, Image.BitPerPixel });
			// Source[2 × 5 + 1] is 20, so the display draws image pixel (1,2) at its own point
			// (1,2).
			Assert.Equal(Color.FromArgb(20, 20, 20), Shown(1, 2));
			Click("btnMaxFilter_Click");
			byte[] filtered = (byte[])Image.Pixels.Clone();
			// Without an answer the open dialog is cancelled, and the filtered pixels stay.
			Assert.Equal(new[] { "DialogForm" }, Click("btnLoadImage_Click"));
			Assert.Equal(filtered, Image.Pixels);

			string colour = Path.Combine(directory, "colour.bmp");
			using (Bitmap bitmap = new Bitmap(3, 2, PixelFormat.Format24bppRgb))
			{
				bitmap.Save(colour, ImageFormat.Bmp);
			}
			Field<OpenFileDialog>("openFileDialog1").FileName = colour;
			// A 24-bit file brings a message box and leaves a blank 512×480 gray image.
			Assert.Equal(new[] { "DialogForm", "MessageBoxForm" }, Click("btnLoadImage_Click", Ok));
			Assert.Equal(new[] { 512, 480, 8 }, new[] { Image.ImageWidth, Image.ImageHeight, Image.BitPerPixel });
			Assert.Equal(FVXIMAGE_IMAGE_TYPE.FVXIMAGE_GRAY, Image.ImageType);
			Assert.All(Image.Pixels, pixel => Assert.Equal(0, pixel));
		}

		[Fact]
		public void SaveImage_WritesAn8BitGrayBmp_AndCancelWritesNothing()
		{
			SetImage(5, 4, Source);
			string path = Path.Combine(directory, "saved.bmp");
			Field<SaveFileDialog>("saveFileDialog1").FileName = path;
			Assert.Equal(new[] { "DialogForm" }, Click("btnSaveImage_Click", Ok));
			SetImage(5, 4, Expected(0, 0, 0, 0, 0, 0));
			// This save is cancelled, so the file still holds Source and not the zeroed copy set
			// just before it.
			Assert.Equal(new[] { "DialogForm" }, Click("btnSaveImage_Click"));
			using (Bitmap bitmap = new Bitmap(path))
			{
				Assert.Equal(PixelFormat.Format8bppIndexed, bitmap.PixelFormat);
				Assert.Equal(Source.Select(b => Color.FromArgb(b, b, b).ToArgb()), Enumerable.Range(0, 20).Select(i => bitmap.GetPixel(i % 5, i / 5).ToArgb()));
			}
		}

		[Fact]
		public void ImageFiles_Failures_ShowTheErrorWithItsCode()
		{
			SetImage(5, 4, Source);
			string notBmp = Path.Combine(directory, "text.bmp");
			File.WriteAllText(notBmp, "not a bitmap");
			Field<OpenFileDialog>("openFileDialog1").FileName = notBmp;
			Assert.Equal(new[] { "DialogForm", "MessageBoxForm" }, Click("btnLoadImage_Click", Ok));
			Assert.NotEqual(0, ErrCode("axZenlanoFileAccess1"));
			Assert.Equal(Source, Image.Pixels);

			// The folder "none" does not exist, so the save fails.
			Field<SaveFileDialog>("saveFileDialog1").FileName = Path.Combine(directory, "none", "saved.bmp");
			Assert.Equal(new[] { "DialogForm", "MessageBoxForm" }, Click("btnSaveImage_Click", Ok));
			Assert.NotEqual(0, ErrCode("axZenlanoFileAccess1"));
		}

		[Fact]
		public void FilterButtons_FilterTheWholeImageOffItsBorder()
		{
			// Worked out by hand from each filter's definition; ZeroCross and AnyCross both at the level 128.
			Dictionary<string, byte[]> results = new Dictionary<string, byte[]>
			{
				{ "btnAveraging_Click", Expected(107, 117, 135, 108, 118, 136) },
				{ "btnLaplacian_Click", Expected(207, 127, 8, 255, 84, 32) },
				{ "btnMinFilter_Click", Expected(20, 20, 128, 20, 20, 128) },
				{ "btnMaxFilter_Click", Expected(132, 140, 142, 132, 140, 145) },
				{ "btnMin4Filter_Click", Expected(20, 128, 132, 20, 20, 128) },
				{ "btnMax4Filter_Click", Expected(132, 136, 140, 130, 140, 142) },
				{ "btnMedian_Click", Expected(110, 130, 135, 115, 130, 138) },
				{ "btnSharp_Click", Expected(255, 136, 135, 0, 219, 156) },
				{ "btnSobel_Click", Expected(255, 246, 46, 114, 255, 58) },
				{ "btnRoberts_Click", Expected(114, 16, 8, 122, 21, 9) },
				{ "btnFdefferential_Click", Expected(112, 8, 6, 203, 13, 4) },
				{ "btnSdefferential_Click", Expected(153, 4, 1, 255, 91, 16) },
				{ "btnZeroCross_Click", Expected(255, 255, 0, 0, 255, 0) },
				{ "btnAnyCross_Click", Expected(255, 255, 0, 0, 255, 0) },
			};
			foreach (KeyValuePair<string, byte[]> result in results)
			{
				// Every filter starts from Source again, since each one changes the pixels in
				// place.
				SetImage(5, 4, Source);
				Click(result.Key);
				// Putting the handler's name into both strings makes a failure show which filter
				// differed.
				Assert.Equal(result.Key + " " + string.Join(",", result.Value), result.Key + " " + string.Join(",", Image.Pixels));
			}
		}

		[Fact]
		public void InspectArea_CornersInclusive_BorderLeftAlone()
		{
			SetImage(5, 4, Source);
			// With inclusive corners and the border excluded, only (2,1) and (3,1) are filtered:
			// the maximum around (2,1) is 140 and around (3,1) 142, while the other four pixels
			// keep 130, 20, 128 and 140.
			Field<AxBriviRa.AxZenlanoGrayFilter>("axZenlanoGrayFilter1").SetInspectArea(new FVDATASLib.FvRectangleClass { xs = 2, ys = 0, xe = 3, ye = 1 });
			Click("btnMaxFilter_Click");
			Assert.Equal(Expected(130, 140, 142, 20, 128, 140), Image.Pixels);
		}

		private static Func<Form, bool> Region(int xs, int ys, int xe, int ye, string button)
		{
			return dialog =>
			{
				// The region dialog's four number boxes take the corners before the given button
				// is pressed.
				frmROI roi = (frmROI)dialog;
				roi.nudXs.Value = xs;
				roi.nudYs.Value = ys;
				roi.nudXe.Value = xe;
				roi.nudYe.Value = ye;
				return Press(dialog, button);
			};
		}

		[Fact]
		public void ExeRegion_OrdersTheRectangle_DrawsItInLime_AndFiltersOnlyInsideIt()
		{
			SetImage(5, 4, Source);
			// Cancel opens only frmROI and sets no region.
			Assert.Equal(new[] { "frmROI" }, Click("btnExeRegion_Click", Region(3, 2, 2, 1, "btnCancel")));
			Click("btnExeRegion_Click", Region(2, 1, 2, 2, "btnOK"));
			Click("btnMaxFilter_Click");
			Assert.Equal(Expected(132, 140, 142, 132, 140, 145), Image.Pixels);

			SetImage(5, 4, Source);
			// The corners (3,2) and (2,1) are ordered into (2,1)–(3,2), and both corners are drawn
			// in lime.
			Click("btnExeRegion_Click", Region(3, 2, 2, 1, "btnOK"));
			Assert.Equal(Color.Lime.ToArgb(), Shown(2, 1).ToArgb());
			Assert.Equal(Color.Lime.ToArgb(), Shown(3, 2).ToArgb());
			Click("btnMaxFilter_Click");
			// Only the four pixels of that rectangle change, to 140, 142, 140 and 145, while (1,1)
			// keeps 130 and (1,2) keeps 20.
			Assert.Equal(Expected(130, 140, 142, 20, 140, 145), Image.Pixels);
		}

		// An 8-bit BMP with a gray palette, rows from the bottom, each padded to four bytes.
		private static void WriteGrayBmp(string path, int width, int height, byte[] pixels)
		{
			// Rows are padded to four bytes: for width 5, (5 + 3) & ~3 is 8. The pixels start
			// after the 14-byte file header, the 40-byte info header and 256 palette entries of 4
			// bytes each, at 1078.
			int stride = (width + 3) & ~3, offset = 14 + 40 + 1024;
			using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
			{
				writer.Write(new[] { (byte)'B', (byte)'M' });
				// File size, reserved, pixel offset, header size, width and height; for 5×4 the
				// size is 1078 + 8 × 4 = 1110.
				foreach (int value in new[] { offset + stride * height, 0, offset, 40, width, height })
				{
					writer.Write(value);
				}
				writer.Write((short)1);
				writer.Write((short)8);
				// No compression, the size of the pixel data, the resolution, 256 palette colours
				// and 0 important ones.
				foreach (int value in new[] { 0, stride * height, 2835, 2835, 256, 0 })
				{
					writer.Write(value);
				}
				for (int i = 0; i < 256; i++)
				{
					writer.Write(new[] { (byte)i, (byte)i, (byte)i, (byte)0 });
				}
				// A positive height means the rows are stored bottom row first, so the loop starts
				// at y = height − 1.
				for (int y = height - 1; y >= 0; y--)
				{
					writer.Write(pixels, y * width, width);
					// Pads each row with stride − width zero bytes, 3 for width 5.
					writer.Write(new byte[stride - width]);
				}
			}
		}
	}
}
