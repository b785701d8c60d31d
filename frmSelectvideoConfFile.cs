/*
 * A modal dialog that picks a video configuration file path and a flag for not using the camera;
 * after ShowDialog returns OK, the caller reads strVideoConfFilePath and chkNotUseCamera.
 */
using System;
using System.Windows.Forms;

namespace GrayFilter
{
	/// <summary>
	/// ビデオ設定ファイルの選択ダイアログです。
	/// </summary>
	public class frmSelectvideoConfFile : System.Windows.Forms.Form
	{
		// OK で確定したビデオ設定ファイルのパス
		public string strVideoConfFilePath = "";

		private System.Windows.Forms.Label lblVideoConfFile;
		private System.Windows.Forms.TextBox txtVideoConfFilePath;
		private System.Windows.Forms.Button btnBrowse;
		public System.Windows.Forms.CheckBox chkNotUseCamera;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		public frmSelectvideoConfFile()
		{
			InitializeComponent();
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.lblVideoConfFile = new System.Windows.Forms.Label();
			this.txtVideoConfFilePath = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.chkNotUseCamera = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// lblVideoConfFile
			// 
			this.lblVideoConfFile.AutoSize = true;
			this.lblVideoConfFile.Location = new System.Drawing.Point(12, 15);
			this.lblVideoConfFile.Name = "lblVideoConfFile";
			this.lblVideoConfFile.Size = new System.Drawing.Size(113, 12);
			this.lblVideoConfFile.TabIndex = 0;
			this.lblVideoConfFile.Text = "ビデオ設定ファイル";
			// 
			// txtVideoConfFilePath
			// 
			this.txtVideoConfFilePath.Location = new System.Drawing.Point(14, 34);
			this.txtVideoConfFilePath.Name = "txtVideoConfFilePath";
			this.txtVideoConfFilePath.Size = new System.Drawing.Size(300, 19);
			this.txtVideoConfFilePath.TabIndex = 1;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(320, 32);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(75, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "参照...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// chkNotUseCamera
			// 
			this.chkNotUseCamera.AutoSize = true;
			this.chkNotUseCamera.Location = new System.Drawing.Point(14, 64);
			this.chkNotUseCamera.Name = "chkNotUseCamera";
			this.chkNotUseCamera.Size = new System.Drawing.Size(125, 16);
			this.chkNotUseCamera.TabIndex = 3;
			this.chkNotUseCamera.Text = "カメラを使用しない";
			this.chkNotUseCamera.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(239, 94);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(320, 94);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmSelectvideoConfFile
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(407, 129);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.chkNotUseCamera);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.txtVideoConfFilePath);
			this.Controls.Add(this.lblVideoConfFile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectvideoConfFile";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "カメラの選択";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// Seeds the file dialog with the typed path; on Cancel the text box keeps its text.
			openFileDialog1.FileName = txtVideoConfFilePath.Text;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				txtVideoConfFilePath.Text = openFileDialog1.FileName;
			}
		}

		/// <summary>
		/// Runs before the OK button's DialogResult closes the form, and Enter also runs it through
		/// AcceptButton; on Cancel the path stays empty.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			strVideoConfFilePath = txtVideoConfFilePath.Text;
		}
	}
}
