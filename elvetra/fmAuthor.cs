/*
 * Shows whether csBasicConfig.isAuthor is set and which registration method the RegMethod setting
 * names; any value but "RegNumber", including a missing one, shows the dongle text.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// 正版验证：显示本软件的授权状态
	/// </summary>
	public class fmAuthor : Form
	{
		private Label lbAuthor;
		private Label lbRegMethod;
		private Button btnOK;

		/// <summary>
		/// 构造函数
		/// </summary>
		public fmAuthor()
		{
			InitializeComponent();
			if (csBasicConfig.isAuthor)
				lbAuthor.Text = "本软件已授权，为正版软件。";
			else
				lbAuthor.Text = "本软件未授权，当前为体验版本。";
			if (ConfigurationSettings.AppSettings["RegMethod"] == "RegNumber")
				lbRegMethod.Text = "授权方式：注册码";
			else
				lbRegMethod.Text = "授权方式：加密狗";
		}

		private void InitializeComponent()
		{
			this.lbAuthor = new Label();
			this.lbRegMethod = new Label();
			this.btnOK = new Button();
			this.SuspendLayout();
			this.lbAuthor.Location = new Point(12, 20);
			this.lbAuthor.Size = new Size(296, 24);
			this.lbAuthor.TextAlign = ContentAlignment.MiddleCenter;
			this.lbRegMethod.Location = new Point(12, 50);
			this.lbRegMethod.Size = new Size(296, 24);
			this.lbRegMethod.TextAlign = ContentAlignment.MiddleCenter;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(120, 88);
			this.btnOK.Size = new Size(80, 25);
			this.btnOK.Text = "确定";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new Size(320, 126);
			this.Controls.Add(this.lbAuthor);
			this.Controls.Add(this.lbRegMethod);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "正版验证";
			this.ResumeLayout(false);
		}
	}
}
