using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// 关于本软件
	/// </summary>
	public class fmAbout : Form
	{
		private Label lbProduct;
		private Label lbVersion;
		private Label lbCopyRight;
		private Button btnOK;

		/// <summary>
		/// 构造函数
		/// </summary>
		public fmAbout()
		{
			// This must run first, because it creates the labels that are filled in below.
			InitializeComponent();
			lbProduct.Text = ConfigurationSettings.AppSettings["ProductNameCn"];
			lbVersion.Text = "版本：" + Application.ProductVersion + (csBasicConfig.isAuthor ? "【授权】" : "【体验】");
			lbCopyRight.Text = "版权所有(C)2018-2020  " + ConfigurationSettings.AppSettings["CompanyNameEn"] + " " + ConfigurationSettings.AppSettings["CompanyNameCn"];
		}

		private void InitializeComponent()
		{
			this.lbProduct = new Label();
			this.lbVersion = new Label();
			this.lbCopyRight = new Label();
			this.btnOK = new Button();
			this.SuspendLayout();
			this.lbProduct.Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold);
			this.lbProduct.Location = new Point(12, 16);
			this.lbProduct.Size = new Size(356, 30);
			this.lbProduct.TextAlign = ContentAlignment.MiddleCenter;
			this.lbVersion.Location = new Point(12, 56);
			this.lbVersion.Size = new Size(356, 22);
			this.lbVersion.TextAlign = ContentAlignment.MiddleCenter;
			this.lbCopyRight.Location = new Point(12, 82);
			this.lbCopyRight.Size = new Size(356, 22);
			this.lbCopyRight.TextAlign = ContentAlignment.MiddleCenter;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(150, 116);
			this.btnOK.Size = new Size(80, 25);
			this.btnOK.Text = "确定";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new Size(380, 154);
			this.Controls.Add(this.lbProduct);
			this.Controls.Add(this.lbVersion);
			this.Controls.Add(this.lbCopyRight);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "关于";
			this.ResumeLayout(false);
		}
	}
}
