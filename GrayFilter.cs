/*
 * Gets an 8-bit gray image into axZenlanoImage1, either from a video device or from a bitmap file,
 * runs gray-level filters on it through axZenlanoGrayFilter1, and shows the result in
 * axZenlanoDisplayEx1. On load, a license dialog and then a video configuration dialog decide
 * whether the app exits, opens the camera, or works from files only. Every filter button copies
 * image1 into image2, filters image1 into image2, copies image2 back into image1 and redraws.
 * Because image1 always holds the last result, successive filters stack on each other. The region
 * button stores a rectangle in m_ExeRegion and passes it to the filter as its inspect area;
 * closing the form closes the device only if it was opened.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AxFVXCOMIMAGELib;
using BriviRa;

namespace GrayFilter
{
	/// <summary>
	/// frmMain の概要の説明です。
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Assigned only when the selection dialog returns OK; it is then handed to the video
		/// control as its configuration file.
		/// </summary>
		private string                     m_strVideoConfFilePath         = "";
        /// <summary>
        /// Processing rectangle shared by the ROI dialog, the gray filter and the overlay drawing;
        /// btnExeRegion_Click reads it back and orders it so xs &lt;= xe and ys &lt;= ye.
        /// </summary>
        private FVDATASLib.FvRectangle     m_ExeRegion                    = new FVDATASLib.FvRectangleClass();

		// ビデオデバイス確認用フラグ
		private Boolean                    m_blnVideoOpened               = false;
		// プロジェクトフォルダパス
		private string                     m_strDirectory                 = "";		

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private AxFVXCOMDISPLAYEXLib.AxZenlanoDisplayEx axZenlanoDisplayEx1;
		/// <summary>
		/// Working image: grab, load and save use it, and every filter reads it and receives its
		/// result back.
		/// </summary>
		private AxFVXCOMIMAGELib.AxZenlanoImage axZenlanoImage1;
		/// <summary>
		/// Scratch destination for the filters; its contents are copied back into axZenlanoImage1
		/// after each call.
		/// </summary>
		private AxFVXCOMIMAGELib.AxZenlanoImage axZenlanoImage2;
		private AxFVXCOMVIDEOLib.AxZenlanoVideo axZenlanoVideo1;
		private AxFVXCOMFILEACCESSLib.AxZenlanoFileAccess axZenlanoFileAccess1;
		private AxBriviRa.AxZenlanoGrayFilter axZenlanoGrayFilter1;
		private AxFVXCOMROILib.AxZenlanoROI axZenlanoROI1;
		private System.Windows.Forms.Button btnGrab;
		private System.Windows.Forms.Button btnLoadImage;
		private System.Windows.Forms.Button btnAveraging;
		private System.Windows.Forms.Button btnMinFilter;
		private System.Windows.Forms.Button btnMin4Filter;
		private System.Windows.Forms.Button btnMedian;
		private System.Windows.Forms.Button btnSobel;
		private System.Windows.Forms.Button btnFdefferential;
		private System.Windows.Forms.Button btnZeroCross;
		private System.Windows.Forms.Button btnAnyCross;
		private System.Windows.Forms.Button btnSdefferential;
		private System.Windows.Forms.Button btnRoberts;
		private System.Windows.Forms.Button btnSharp;
		private System.Windows.Forms.Button btnMax4Filter;
		private System.Windows.Forms.Button btnMaxFilter;
		private System.Windows.Forms.Button btnLaplacian;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnExeRegion;
		private System.Windows.Forms.Button btnSaveImage;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;

		public frmMain()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.axZenlanoDisplayEx1 = new AxFVXCOMDISPLAYEXLib.AxZenlanoDisplayEx();
			this.axZenlanoImage1 = new AxFVXCOMIMAGELib.AxZenlanoImage();
			this.axZenlanoImage2 = new AxFVXCOMIMAGELib.AxZenlanoImage();
			this.axZenlanoVideo1 = new AxFVXCOMVIDEOLib.AxZenlanoVideo();
			this.axZenlanoFileAccess1 = new AxFVXCOMFILEACCESSLib.AxZenlanoFileAccess();
			this.axZenlanoGrayFilter1 = new AxBriviRa.AxZenlanoGrayFilter();
			this.axZenlanoROI1 = new AxFVXCOMROILib.AxZenlanoROI();
			this.btnGrab = new System.Windows.Forms.Button();
			this.btnLoadImage = new System.Windows.Forms.Button();
			this.btnAveraging = new System.Windows.Forms.Button();
			this.btnMinFilter = new System.Windows.Forms.Button();
			this.btnMin4Filter = new System.Windows.Forms.Button();
			this.btnMedian = new System.Windows.Forms.Button();
			this.btnSobel = new System.Windows.Forms.Button();
			this.btnFdefferential = new System.Windows.Forms.Button();
			this.btnZeroCross = new System.Windows.Forms.Button();
			this.btnAnyCross = new System.Windows.Forms.Button();
			this.btnSdefferential = new System.Windows.Forms.Button();
			this.btnRoberts = new System.Windows.Forms.Button();
			this.btnSharp = new System.Windows.Forms.Button();
			this.btnMax4Filter = new System.Windows.Forms.Button();
			this.btnMaxFilter = new System.Windows.Forms.Button();
			this.btnLaplacian = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnExeRegion = new System.Windows.Forms.Button();
			this.btnSaveImage = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.axZenlanoDisplayEx1.BeginInit();
			this.axZenlanoImage1.BeginInit();
			this.axZenlanoImage2.BeginInit();
			this.axZenlanoVideo1.BeginInit();
			this.axZenlanoFileAccess1.BeginInit();
			this.axZenlanoGrayFilter1.BeginInit();
			this.axZenlanoROI1.BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// axZenlanoDisplayEx1
			// 
			this.axZenlanoDisplayEx1.Anchor = ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right;
			this.axZenlanoDisplayEx1.Enabled = true;
			this.axZenlanoDisplayEx1.Location = new System.Drawing.Point(252, 12);
			this.axZenlanoDisplayEx1.Name = "axZenlanoDisplayEx1";
			this.axZenlanoDisplayEx1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZenlanoDisplayEx1.OcxState")));
			this.axZenlanoDisplayEx1.Size = new System.Drawing.Size(537, 500);
			this.axZenlanoDisplayEx1.TabIndex = 0;
			// 
			// axZenlanoImage1
			// 
			this.axZenlanoImage1.Enabled = true;
			this.axZenlanoImage1.Location = new System.Drawing.Point(542, 532);
			this.axZenlanoImage1.Name = "axZenlanoImage1";
			this.axZenlanoImage1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZenlanoImage1.OcxState")));
			this.axZenlanoImage1.Size = new System.Drawing.Size(32, 32);
			this.axZenlanoImage1.TabIndex = 1;
			// 
			// axZenlanoImage2
			// 
			this.axZenlanoImage2.Enabled = true;
			this.axZenlanoImage2.Location = new System.Drawing.Point(580, 532);
			this.axZenlanoImage2.Name = "axZenlanoImage2";
			this.axZenlanoImage2.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZenlanoImage2.OcxState")));
			this.axZenlanoImage2.Size = new System.Drawing.Size(32, 32);
			this.axZenlanoImage2.TabIndex = 2;
			// 
			// axZenlanoVideo1
			// 
			this.axZenlanoVideo1.Enabled = true;
			this.axZenlanoVideo1.Location = new System.Drawing.Point(618, 532);
			this.axZenlanoVideo1.Name = "axZenlanoVideo1";
			this.axZenlanoVideo1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZenlanoVideo1.OcxState")));
			this.axZenlanoVideo1.Size = new System.Drawing.Size(32, 32);
			this.axZenlanoVideo1.TabIndex = 3;
			// 
			// axZenlanoFileAccess1
			// 
			this.axZenlanoFileAccess1.Enabled = true;
			this.axZenlanoFileAccess1.Location = new System.Drawing.Point(656, 532);
			this.axZenlanoFileAccess1.Name = "axZenlanoFileAccess1";
			this.axZenlanoFileAccess1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZenlanoFileAccess1.OcxState")));
			this.axZenlanoFileAccess1.Size = new System.Drawing.Size(32, 32);
			this.axZenlanoFileAccess1.TabIndex = 4;
			// 
			// axZenlanoGrayFilter1
			// 
			this.axZenlanoGrayFilter1.Enabled = true;
			this.axZenlanoGrayFilter1.Location = new System.Drawing.Point(694, 532);
			this.axZenlanoGrayFilter1.Name = "axZenlanoGrayFilter1";
			this.axZenlanoGrayFilter1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZenlanoGrayFilter1.OcxState")));
			this.axZenlanoGrayFilter1.Size = new System.Drawing.Size(32, 32);
			this.axZenlanoGrayFilter1.TabIndex = 5;
			// 
			// axZenlanoROI1
			// 
			this.axZenlanoROI1.Enabled = true;
			this.axZenlanoROI1.Location = new System.Drawing.Point(732, 532);
			this.axZenlanoROI1.Name = "axZenlanoROI1";
			this.axZenlanoROI1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZenlanoROI1.OcxState")));
			this.axZenlanoROI1.Size = new System.Drawing.Size(32, 32);
			this.axZenlanoROI1.TabIndex = 6;
			// 
			// btnGrab
			// 
			this.btnGrab.Location = new System.Drawing.Point(12, 12);
			this.btnGrab.Name = "btnGrab";
			this.btnGrab.Size = new System.Drawing.Size(111, 38);
			this.btnGrab.TabIndex = 7;
			this.btnGrab.Text = "Grab";
			this.btnGrab.UseVisualStyleBackColor = true;
			this.btnGrab.Click += new System.EventHandler(this.btnGrab_Click);
			// 
			// btnLoadImage
			// 
			this.btnLoadImage.Location = new System.Drawing.Point(129, 12);
			this.btnLoadImage.Name = "btnLoadImage";
			this.btnLoadImage.Size = new System.Drawing.Size(108, 38);
			this.btnLoadImage.TabIndex = 8;
			this.btnLoadImage.Text = "画像ファイル読込";
			this.btnLoadImage.UseVisualStyleBackColor = true;
			this.btnLoadImage.Click += new System.EventHandler(this.btnLoadImage_Click);
			// 
			// btnAveraging
			// 
			this.btnAveraging.Location = new System.Drawing.Point(19, 28);
			this.btnAveraging.Name = "btnAveraging";
			this.btnAveraging.Size = new System.Drawing.Size(91, 24);
			this.btnAveraging.TabIndex = 9;
			this.btnAveraging.Text = "近傍平均";
			this.btnAveraging.UseVisualStyleBackColor = true;
			this.btnAveraging.Click += new System.EventHandler(this.btnAveraging_Click);
			// 
			// btnMinFilter
			// 
			this.btnMinFilter.Location = new System.Drawing.Point(19, 58);
			this.btnMinFilter.Name = "btnMinFilter";
			this.btnMinFilter.Size = new System.Drawing.Size(91, 24);
			this.btnMinFilter.TabIndex = 10;
			this.btnMinFilter.Text = "近傍最小値";
			this.btnMinFilter.UseVisualStyleBackColor = true;
			this.btnMinFilter.Click += new System.EventHandler(this.btnMinFilter_Click);
			// 
			// btnMin4Filter
			// 
			this.btnMin4Filter.Location = new System.Drawing.Point(19, 88);
			this.btnMin4Filter.Name = "btnMin4Filter";
			this.btnMin4Filter.Size = new System.Drawing.Size(91, 24);
			this.btnMin4Filter.TabIndex = 11;
			this.btnMin4Filter.Text = "4近傍最小値";
			this.btnMin4Filter.UseVisualStyleBackColor = true;
			this.btnMin4Filter.Click += new System.EventHandler(this.btnMin4Filter_Click);
			// 
			// btnMedian
			// 
			this.btnMedian.Location = new System.Drawing.Point(19, 118);
			this.btnMedian.Name = "btnMedian";
			this.btnMedian.Size = new System.Drawing.Size(91, 24);
			this.btnMedian.TabIndex = 12;
			this.btnMedian.Text = "メディアン";
			this.btnMedian.UseVisualStyleBackColor = true;
			this.btnMedian.Click += new System.EventHandler(this.btnMedian_Click);
			// 
			// btnSobel
			// 
			this.btnSobel.Location = new System.Drawing.Point(19, 148);
			this.btnSobel.Name = "btnSobel";
			this.btnSobel.Size = new System.Drawing.Size(91, 24);
			this.btnSobel.TabIndex = 13;
			this.btnSobel.Text = "微分ソーベル";
			this.btnSobel.UseVisualStyleBackColor = true;
			this.btnSobel.Click += new System.EventHandler(this.btnSobel_Click);
			// 
			// btnFdefferential
			// 
			this.btnFdefferential.Location = new System.Drawing.Point(19, 178);
			this.btnFdefferential.Name = "btnFdefferential";
			this.btnFdefferential.Size = new System.Drawing.Size(91, 24);
			this.btnFdefferential.TabIndex = 14;
			this.btnFdefferential.Text = "1次微分";
			this.btnFdefferential.UseVisualStyleBackColor = true;
			this.btnFdefferential.Click += new System.EventHandler(this.btnFdefferential_Click);
			// 
			// btnZeroCross
			// 
			this.btnZeroCross.Location = new System.Drawing.Point(19, 208);
			this.btnZeroCross.Name = "btnZeroCross";
			this.btnZeroCross.Size = new System.Drawing.Size(91, 24);
			this.btnZeroCross.TabIndex = 15;
			this.btnZeroCross.Text = "ゼロクロス";
			this.btnZeroCross.UseVisualStyleBackColor = true;
			this.btnZeroCross.Click += new System.EventHandler(this.btnZeroCross_Click);
			// 
			// btnAnyCross
			// 
			this.btnAnyCross.Location = new System.Drawing.Point(116, 208);
			this.btnAnyCross.Name = "btnAnyCross";
			this.btnAnyCross.Size = new System.Drawing.Size(91, 24);
			this.btnAnyCross.TabIndex = 22;
			this.btnAnyCross.Text = "任意位置クロス";
			this.btnAnyCross.UseVisualStyleBackColor = true;
			this.btnAnyCross.Click += new System.EventHandler(this.btnAnyCross_Click);
			// 
			// btnSdefferential
			// 
			this.btnSdefferential.Location = new System.Drawing.Point(116, 178);
			this.btnSdefferential.Name = "btnSdefferential";
			this.btnSdefferential.Size = new System.Drawing.Size(91, 24);
			this.btnSdefferential.TabIndex = 21;
			this.btnSdefferential.Text = "2次微分";
			this.btnSdefferential.UseVisualStyleBackColor = true;
			this.btnSdefferential.Click += new System.EventHandler(this.btnSdefferential_Click);
			// 
			// btnRoberts
			// 
			this.btnRoberts.Location = new System.Drawing.Point(116, 148);
			this.btnRoberts.Name = "btnRoberts";
			this.btnRoberts.Size = new System.Drawing.Size(91, 24);
			this.btnRoberts.TabIndex = 20;
			this.btnRoberts.Text = "微分ロバーツ";
			this.btnRoberts.UseVisualStyleBackColor = true;
			this.btnRoberts.Click += new System.EventHandler(this.btnRoberts_Click);
			// 
			// btnSharp
			// 
			this.btnSharp.Location = new System.Drawing.Point(116, 118);
			this.btnSharp.Name = "btnSharp";
			this.btnSharp.Size = new System.Drawing.Size(91, 24);
			this.btnSharp.TabIndex = 19;
			this.btnSharp.Text = "鮮鋭化";
			this.btnSharp.UseVisualStyleBackColor = true;
			this.btnSharp.Click += new System.EventHandler(this.btnSharp_Click);
			// 
			// btnMax4Filter
			// 
			this.btnMax4Filter.Location = new System.Drawing.Point(116, 88);
			this.btnMax4Filter.Name = "btnMax4Filter";
			this.btnMax4Filter.Size = new System.Drawing.Size(91, 24);
			this.btnMax4Filter.TabIndex = 18;
			this.btnMax4Filter.Text = "4近傍最大値";
			this.btnMax4Filter.UseVisualStyleBackColor = true;
			this.btnMax4Filter.Click += new System.EventHandler(this.btnMax4Filter_Click);
			// 
			// btnMaxFilter
			// 
			this.btnMaxFilter.Location = new System.Drawing.Point(116, 58);
			this.btnMaxFilter.Name = "btnMaxFilter";
			this.btnMaxFilter.Size = new System.Drawing.Size(91, 24);
			this.btnMaxFilter.TabIndex = 17;
			this.btnMaxFilter.Text = "近傍最大値";
			this.btnMaxFilter.UseVisualStyleBackColor = true;
			this.btnMaxFilter.Click += new System.EventHandler(this.btnMaxFilter_Click);
			// 
			// btnLaplacian
			// 
			this.btnLaplacian.Location = new System.Drawing.Point(116, 28);
			this.btnLaplacian.Name = "btnLaplacian";
			this.btnLaplacian.Size = new System.Drawing.Size(91, 24);
			this.btnLaplacian.TabIndex = 16;
			this.btnLaplacian.Text = "ラプラシアン";
			this.btnLaplacian.UseVisualStyleBackColor = true;
			this.btnLaplacian.Click += new System.EventHandler(this.btnLaplacian_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnAnyCross);
			this.groupBox1.Controls.Add(this.btnSdefferential);
			this.groupBox1.Controls.Add(this.btnRoberts);
			this.groupBox1.Controls.Add(this.btnSharp);
			this.groupBox1.Controls.Add(this.btnMax4Filter);
			this.groupBox1.Controls.Add(this.btnMaxFilter);
			this.groupBox1.Controls.Add(this.btnLaplacian);
			this.groupBox1.Controls.Add(this.btnZeroCross);
			this.groupBox1.Controls.Add(this.btnFdefferential);
			this.groupBox1.Controls.Add(this.btnSobel);
			this.groupBox1.Controls.Add(this.btnMedian);
			this.groupBox1.Controls.Add(this.btnMin4Filter);
			this.groupBox1.Controls.Add(this.btnMinFilter);
			this.groupBox1.Controls.Add(this.btnAveraging);
			this.groupBox1.Location = new System.Drawing.Point(12, 72);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(225, 253);
			this.groupBox1.TabIndex = 23;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "濃淡画像フィルタ";
			// 
			// btnExeRegion
			// 
			this.btnExeRegion.Location = new System.Drawing.Point(128, 343);
			this.btnExeRegion.Name = "btnExeRegion";
			this.btnExeRegion.Size = new System.Drawing.Size(107, 40);
			this.btnExeRegion.TabIndex = 24;
			this.btnExeRegion.Text = "処理範囲設定";
			this.btnExeRegion.UseVisualStyleBackColor = true;
			this.btnExeRegion.Click += new System.EventHandler(this.btnExeRegion_Click);
			// 
			// btnSaveImage
			// 
			this.btnSaveImage.Location = new System.Drawing.Point(128, 407);
			this.btnSaveImage.Name = "btnSaveImage";
			this.btnSaveImage.Size = new System.Drawing.Size(107, 40);
			this.btnSaveImage.TabIndex = 25;
			this.btnSaveImage.Text = "画像ファイル保存";
			this.btnSaveImage.UseVisualStyleBackColor = true;
			this.btnSaveImage.Click += new System.EventHandler(this.btnSaveImage_Click);
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(801, 571);
			this.Controls.Add(this.btnSaveImage);
			this.Controls.Add(this.btnExeRegion);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnLoadImage);
			this.Controls.Add(this.btnGrab);
			this.Controls.Add(this.axZenlanoROI1);
			this.Controls.Add(this.axZenlanoGrayFilter1);
			this.Controls.Add(this.axZenlanoFileAccess1);
			this.Controls.Add(this.axZenlanoVideo1);
			this.Controls.Add(this.axZenlanoImage2);
			this.Controls.Add(this.axZenlanoImage1);
			this.Controls.Add(this.axZenlanoDisplayEx1);
			this.Name = "frmMain";
			this.Text = "ZenlanoSample - GrayFilter";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.axZenlanoDisplayEx1.EndInit();
			this.axZenlanoImage1.EndInit();
			this.axZenlanoImage2.EndInit();
			this.axZenlanoVideo1.EndInit();
			this.axZenlanoFileAccess1.EndInit();
			this.axZenlanoGrayFilter1.EndInit();
			this.axZenlanoROI1.EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shows the license dialog first and exits the application unless it returns OK. If camera
		/// use is not declined, it opens the device, grabs one frame and enables Grab. Any failure
		/// shows the error code and returns early, leaving the app in file-only mode.
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			int					intErrCode = 0;

			frmSelectvideoConfFile  frmSelectvideoConfFile1 = new frmSelectvideoConfFile();
			frmLicense frmLicense1 = new frmLicense();

			// Grab stays disabled and the flag stays false unless the device both opens and
			// delivers a first frame.
			m_blnVideoOpened          = false;
			btnGrab.Enabled           = false;

			// The display is created before any branch can call DrawImage, including the file-only
			// paths.
			axZenlanoDisplayEx1.CreateDisplay();

			// Captured once and reused as the starting folder for the open and save dialogs.
			m_strDirectory = System.IO.Directory.GetCurrentDirectory();

			if (frmLicense1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{

				if (frmSelectvideoConfFile1.ShowDialog() == DialogResult.OK) 
				{
					m_strVideoConfFilePath = frmSelectvideoConfFile1.strVideoConfFilePath;
				} 
				// The checkbox is read whether or not the selection dialog returned OK, so the
				// device path keeps whatever value m_strVideoConfFilePath already has.
				if (frmSelectvideoConfFile1.chkNotUseCamera.Checked == false)
				{
					axZenlanoVideo1.VideoConfFile = m_strVideoConfFilePath;

					try
					{
						axZenlanoVideo1.OpenDevice();
					}
					catch (System.Exception)
					{
						// GetErrReport fills intErrCode so the message can show the device's error
						// code.
						axZenlanoVideo1.GetErrReport(ref intErrCode);
						MessageBox.Show("ビデオデバイスのオープンに失敗しました｡ ErrCode= " + intErrCode + "\r\n画像ファイルのみの利用になります。");
						return;
					}

					// OpenDeviceは非同期に動くのでしばらく待つ
					System.Threading.Thread.Sleep(350);

					// Sizes image1 to the video format before a frame is grabbed into it.
					axZenlanoVideo1.ChangeImageSize( this.axZenlanoImage1.GetOcx() );

					try
					{
						axZenlanoVideo1.GrabSync( this.axZenlanoImage1.GetOcx() );
					}
					catch(System.Exception)
					{
						axZenlanoVideo1.GetErrReport(ref intErrCode);
						MessageBox.Show("ビデオの取込に失敗しました｡ ErrCode= " + intErrCode + "\r\n画像ファイルのみの利用になります。");
						return;
					}

					// Both are set only after open and the first grab succeed; the close handler
					// uses the flag to decide whether to call CloseDevice.
					m_blnVideoOpened = true;
					btnGrab.Enabled          = true;
					
					this.axZenlanoDisplayEx1.DrawImage( this.axZenlanoImage1.GetOcx() );
				}
			}
			else
			{
				// Reached only when the license dialog is not confirmed.
				Application.Exit();
			}
		}

		/// <summary>
		/// Closes the video device when the load handler had opened it successfully.
		/// </summary>
		private void frmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			//ビデオを開けていたら
			if(m_blnVideoOpened == true)
			{
				//ビデオを閉じる
				this.axZenlanoVideo1.CloseDevice();
			}	
		}

		/// <summary>
		/// Resizes image1 for the video format, grabs one frame synchronously and draws it. A
		/// failed grab only shows the device error code; the display is not redrawn.
		/// </summary>
		private void btnGrab_Click(object sender, System.EventArgs e)
		{
			axZenlanoVideo1.ChangeImageSize( this.axZenlanoImage1.GetOcx() );

			int intErrCode = 0;

			try
			{
				axZenlanoVideo1.GrabSync( this.axZenlanoImage1.GetOcx() );
				this.axZenlanoDisplayEx1.DrawImage( this.axZenlanoImage1.GetOcx() );
			}
			catch(System.Exception)
			{
				axZenlanoVideo1.GetErrReport(ref intErrCode);
				MessageBox.Show("ビデオの取込に失敗しました｡ ErrCode= " + intErrCode);
			}
		}

		/// <summary>
		/// Lets the user pick a .bmp starting in the saved directory, loads it into image1 and
		/// draws it. A load error shows the file-access error code and returns before drawing.
		/// </summary>
		private void btnLoadImage_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.InitialDirectory = m_strDirectory;
			openFileDialog1.Filter = "bitmap file(*.bmp)|*.bmp";
			openFileDialog1.DefaultExt = "*.bmp";

			if (( openFileDialog1.ShowDialog() == DialogResult.OK ) && ( openFileDialog1.FileName.Length > 0 ))
			{
				//ファイル名指定
				axZenlanoFileAccess1.FilePath = openFileDialog1.FileName;

				try
				{
					//画像展開
					axZenlanoFileAccess1.LoadBitmap( this.axZenlanoImage1.GetOcx() );
				}
				catch(System.Exception)
				{
					int intErrCode = 0;
					axZenlanoFileAccess1.GetErrReport(ref intErrCode);
					MessageBox.Show("読込みに失敗しました｡ ErrCode= " + intErrCode);
					return;
				}

				//グレイ画像ではない場合は白黒に変換
				if (( axZenlanoImage1.ImageType != FVXCOMIMAGELib.FVXIMAGE_IMAGE_TYPE.FVXIMAGE_GRAY ) ||
					( axZenlanoImage1.BitPerPixel != 8 ))
				{
					// When the loaded image is not 8-bit gray, its type, depth and size are
					// overwritten with 8-bit gray at 512 x 480 instead of keeping the file's own
					// dimensions.
					MessageBox.Show("グレイ画像ではありません｡", "error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                      			axZenlanoImage1.BitPerPixel = 8;
					axZenlanoImage1.ImageType = FVXCOMIMAGELib.FVXIMAGE_IMAGE_TYPE.FVXIMAGE_GRAY;
					axZenlanoImage1.ImageWidth = 512;
					axZenlanoImage1.ImageHeight = 480;
				}

				//画像表示
				this.axZenlanoDisplayEx1.DrawImage( this.axZenlanoImage1.GetOcx() );			
			}		
		}

		/// <summary>
		/// Writes the current working image, including any filter results, to the chosen .bmp file.
		/// Errors are reported by code and not rethrown.
		/// </summary>
		private void btnSaveImage_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.InitialDirectory = m_strDirectory;
			saveFileDialog1.Filter = "bitmap file(*.bmp)|*.bmp";
			saveFileDialog1.DefaultExt = "*.bmp";

			if (( saveFileDialog1.ShowDialog() == DialogResult.OK ) && ( saveFileDialog1.FileName.Length > 0 ))
			{
				axZenlanoFileAccess1.FilePath = saveFileDialog1.FileName;

				try
				{
					axZenlanoFileAccess1.SaveBitmap( this.axZenlanoImage1.GetOcx() );
				}
				catch(System.Exception)
				{
					int intErrCode = 0;
					axZenlanoFileAccess1.GetErrReport(ref intErrCode);
					MessageBox.Show("保存に失敗しました。　ErrCode= " + intErrCode);
				}
			}
		}

		/// <summary>
		/// Opens the ROI dialog seeded with the current m_ExeRegion, so it starts from the last
		/// rectangle. Only a confirmed rectangle is normalized, passed to the filter and outlined
		/// on the display.
		/// </summary>
		private void btnExeRegion_Click(object sender, System.EventArgs e)
		{
			int					intErrCode  = 0;
            double dblTemp = 0.0;
            axZenlanoROI1.SetRectangle( m_ExeRegion );
			// Disables point input so the dialog works on a rectangle only.
			axZenlanoROI1.UsePoint = false;

			axZenlanoROI1.MakeROIDialog( this.axZenlanoImage1.GetOcx(), ref intErrCode);

			// Accepted only when the dialog reports 1 in intErrCode and the ROI control reports a
			// checked rectangle; any other result leaves the region, filter area and overlay
			// unchanged.
			if ((intErrCode == 1) && (axZenlanoROI1.CheckRectangle == 1)) 
			{
			    axZenlanoROI1.GetRectangle( m_ExeRegion );
			    // A rectangle dragged right to left, for example xs = 300 and xe = 100, is swapped
			    // to xs = 100 and xe = 300.
			    if (m_ExeRegion.xe < m_ExeRegion.xs) 
				{
					dblTemp = m_ExeRegion.xs;
					m_ExeRegion.xs = m_ExeRegion.xe;
					m_ExeRegion.xe = dblTemp;
			    }
				
			    if (m_ExeRegion.ye < m_ExeRegion.ys) 
				{
					dblTemp = m_ExeRegion.ys;
					m_ExeRegion.ys = m_ExeRegion.ye;
					m_ExeRegion.ye = dblTemp;
			    }

			    // Every later filter call uses this area until the region is set again.
			    axZenlanoGrayFilter1.SetInspectArea( m_ExeRegion );

			    // Clears the earlier overlay so only the new region's lime outline is shown.
			    axZenlanoDisplayEx1.ClearOverlay(-1);
                axZenlanoDisplayEx1.PenColor = System.Drawing.Color.Lime;
                axZenlanoDisplayEx1.DrawData(0, m_ExeRegion);
 			}
		}

		/// <summary>
		/// Copying image1 into image2 first makes image2 start as a copy of the source. After the
		/// filter writes into image2, copying it back makes the result the new working image. Every
		/// handler below follows this order.
		/// </summary>
		private void btnAveraging_Click(object sender, System.EventArgs e)
		{
			axZenlanoImage1.CopyTo(axZenlanoImage2.GetOcx());
			axZenlanoGrayFilter1.Averaging(this.axZenlanoImage1.GetOcx(), this.axZenlanoImage2.GetOcx());
			axZenlanoImage2.CopyTo(axZenlanoImage1.GetOcx());
			axZenlanoDisplayEx1.DrawImage(axZenlanoImage1.GetOcx());
		}

		private void btnLaplacian_Click(object sender, System.EventArgs e)
		{
			axZenlanoImage1.CopyTo(axZenlanoImage2.GetOcx());
			axZenlanoGrayFilter1.Laplacian(this.axZenlanoImage1.GetOcx(), this.axZenlanoImage2.GetOcx());
			axZenlanoImage2.CopyTo(axZenlanoImage1.GetOcx());
			axZenlanoDisplayEx1.DrawImage(axZenlanoImage1.GetOcx());
		}

		private void btnMinFilter_Click(object sender, System.EventArgs e)
		{
			axZenlanoImage1.CopyTo(axZenlanoImage2.GetOcx());
			axZenlanoGrayFilter1.MinFilter(this.axZenlanoImage1.GetOcx(), this.axZenlanoImage2.GetOcx());
			axZenlanoImage2.CopyTo(axZenlanoImage1.GetOcx());
			axZenlanoDisplayEx1.DrawImage(axZenlanoImage1.GetOcx());
		}

		private void btnMaxFilter_Click(object sender, System.EventArgs e)
		{
			axZenlanoImage1.CopyTo(axZenlanoImage2.GetOcx());
			axZenlanoGrayFilter1.MaxFilter(this.axZenlanoImage1.GetOcx(), this.axZenlanoImage2.GetOcx());
			axZenlanoImage2.CopyTo(axZenlanoImage1.GetOcx());
			axZenlanoDisplayEx1.DrawImage(axZenlanoImage1.GetOcx());
		}

		private void btnMin4Filter_Click(object sender, System.EventArgs e)
		{
			axZenlanoImage1.CopyTo(axZenlanoImage2.GetOcx());
			// Passes MINMAX4_MODE0 on every call; nothing in the form changes the mode.
			axZenlanoGrayFilter1.Min4Filter(this.axZenlanoImage1.GetOcx(), this.axZenlanoImage2.GetOcx(), BriviRa.MINMAX4_MODE_TYPE.MINMAX4_MODE0);
			axZenlanoImage2.CopyTo(axZenlanoImage1.GetOcx());
			axZenlanoDisplayEx1.DrawImage(axZenlanoImage1.GetOcx());
		}

		private void btnMax4Filter_Click(object sender, System.EventArgs e)
		{
			axZenlanoImage1.CopyTo(axZenlanoImage2.GetOcx());
			// Uses the same fixed MINMAX4_MODE0 as the 4-neighbour minimum.
			axZenlanoGrayFilter1.Max4Filter(this.axZenlanoImage1.GetOcx(), this.axZenlanoImage2.GetOcx(), BriviRa.MINMAX4_MODE_TYPE.MINMAX4_MODE0);
			axZenlanoImage2.CopyTo(axZenlanoImage1.GetOcx());   
			axZenlanoDisplayEx1.DrawImage(axZenlanoImage1.GetOcx());
		}

		private void btnMedian_Click(object sender, System.EventArgs e)
		{
			axZenlanoImage1.CopyTo(axZenlanoImage2.GetOcx());
			axZenlanoGrayFilter1.Median(this.axZenlanoImage1.GetOcx(), this.axZenlanoImage2.GetOcx());
			axZenlanoImage2.CopyTo(axZenlanoImage1.GetOcx());
			axZenlanoDisplayEx1.DrawImage(axZenlanoImage1.GetOcx());
		}

		private void btnSharp_Click(object sender, System.EventArgs e)
		{
			axZenlanoImage1.CopyTo(axZenlanoImage2.GetOcx());
			axZenlanoGrayFilter1.Sharp(this.axZenlanoImage1.GetOcx(), this.axZenlanoImage2.GetOcx());
			axZenlanoImage2.CopyTo(axZenlanoImage1.GetOcx());
			axZenlanoDisplayEx1.DrawImage(axZenlanoImage1.GetOcx());
		}

		private void btnSobel_Click(object sender, System.EventArgs e)
		{
			axZenlanoImage1.CopyTo(axZenlanoImage2.GetOcx());
			// Applied with DIRECTION_BOTH on every click.
			axZenlanoGrayFilter1.Sobel(this.axZenlanoImage1.GetOcx(), this.axZenlanoImage2.GetOcx(), BriviRa.DIRECTION_TYPE.DIRECTION_BOTH);
			axZenlanoImage2.CopyTo(axZenlanoImage1.GetOcx());
			axZenlanoDisplayEx1.DrawImage(axZenlanoImage1.GetOcx());
		}

		private void btnRoberts_Click(object sender, System.EventArgs e)
		{
			axZenlanoImage1.CopyTo(axZenlanoImage2.GetOcx());
			axZenlanoGrayFilter1.Roberts(this.axZenlanoImage1.GetOcx(), this.axZenlanoImage2.GetOcx());
			axZenlanoImage2.CopyTo(axZenlanoImage1.GetOcx());
			axZenlanoDisplayEx1.DrawImage(axZenlanoImage1.GetOcx());
		}

		private void btnFdefferential_Click(object sender, System.EventArgs e)
		{
			axZenlanoImage1.CopyTo(axZenlanoImage2.GetOcx());
			// Uses the same fixed DIRECTION_BOTH as the Sobel handler.
			axZenlanoGrayFilter1.Fdefferential(this.axZenlanoImage1.GetOcx(), this.axZenlanoImage2.GetOcx(), BriviRa.DIRECTION_TYPE.DIRECTION_BOTH);
			axZenlanoImage2.CopyTo(axZenlanoImage1.GetOcx());
			axZenlanoDisplayEx1.DrawImage(axZenlanoImage1.GetOcx());
		}

		private void btnSdefferential_Click(object sender, System.EventArgs e)
		{
			axZenlanoImage1.CopyTo(axZenlanoImage2.GetOcx());
			axZenlanoGrayFilter1.Sdefferential(this.axZenlanoImage1.GetOcx(), this.axZenlanoImage2.GetOcx());
			axZenlanoImage2.CopyTo(axZenlanoImage1.GetOcx());
			axZenlanoDisplayEx1.DrawImage(axZenlanoImage1.GetOcx());
		}

		private void btnZeroCross_Click(object sender, System.EventArgs e)
		{
			axZenlanoImage1.CopyTo(axZenlanoImage2.GetOcx());
			// The numeric arguments 8 and 255 are fixed in code, and no control on the form
			// adjusts them.
			axZenlanoGrayFilter1.ZeroCross(this.axZenlanoImage1.GetOcx(), this.axZenlanoImage2.GetOcx(), 8, 255);
			axZenlanoImage2.CopyTo(axZenlanoImage1.GetOcx());
			axZenlanoDisplayEx1.DrawImage(axZenlanoImage1.GetOcx());
		}

		private void btnAnyCross_Click(object sender, System.EventArgs e)
		{
			axZenlanoImage1.CopyTo(axZenlanoImage2.GetOcx());
			// Passes the fixed values 8, 128 and 255 unchanged on every click.
			axZenlanoGrayFilter1.AnyCross(this.axZenlanoImage1.GetOcx(), this.axZenlanoImage2.GetOcx(), 8, 128, 255);
			axZenlanoImage2.CopyTo(axZenlanoImage1.GetOcx());
			axZenlanoDisplayEx1.DrawImage(axZenlanoImage1.GetOcx());
		}
	}
}
