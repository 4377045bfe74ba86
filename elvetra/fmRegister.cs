/*
 * Shows a fixed dialog saying the program is unregistered, with a read-only machine code derived
 * from this computer's name and network hardware address.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// 软件注册：显示本机的机器码，由购买者发给销售商办理注册
	/// </summary>
	public class fmRegister : Form
	{
		private Label lbInfor;
		private Label label1;
		private TextBox tb_MachineCode;
		private Label lbMemo;
		private Button btnOK;

		/// <summary>
		/// 构造函数
		/// </summary>
		public fmRegister()
		{
			InitializeComponent();
			lbInfor.Text = "[" + ConfigurationSettings.AppSettings["ProductNameCn"] + "] " + Application.ProductVersion + " 尚未注册，当前为体验版本。";
			tb_MachineCode.Text = getMachineCode();
		}

		/// <summary>
		/// 本机机器码：计算机名和网卡地址的摘要
		/// </summary>
		private string getMachineCode()
		{
			// The name is joined with the first non-loopback interface reporting a non-empty
			// hardware address; with none, only the name is hashed.
			string str = Environment.MachineName;
			foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
				if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && ni.GetPhysicalAddress().GetAddressBytes().Length > 0)
				{
					str += ni.GetPhysicalAddress().ToString();
					break;
				}
			byte[] b = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str));
			// Only 8 of the 16 MD5 bytes are kept, giving 16 hex digits, regrouped as four blocks,
			// e.g. 1A2B3C4D5E6F7081 becomes 1A2B-3C4D-5E6F-7081.
			string strCode = BitConverter.ToString(b, 0, 8).Replace("-", "");
			return strCode.Substring(0, 4) + "-" + strCode.Substring(4, 4) + "-" + strCode.Substring(8, 4) + "-" + strCode.Substring(12, 4);
		}

		private void InitializeComponent()
		{
			this.lbInfor = new Label();
			this.label1 = new Label();
			this.tb_MachineCode = new TextBox();
			this.lbMemo = new Label();
			this.btnOK = new Button();
			this.SuspendLayout();
			this.lbInfor.Location = new Point(12, 16);
			this.lbInfor.Size = new Size(376, 24);
			this.label1.Location = new Point(12, 52);
			this.label1.Size = new Size(60, 22);
			this.label1.Text = "机器码：";
			this.tb_MachineCode.Location = new Point(76, 50);
			this.tb_MachineCode.ReadOnly = true;
			this.tb_MachineCode.Size = new Size(200, 22);
			this.lbMemo.Location = new Point(12, 84);
			this.lbMemo.Size = new Size(376, 40);
			this.lbMemo.Text = "请将机器码发送给销售商办理注册，注册完成后重新启动软件即可。";
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(160, 132);
			this.btnOK.Size = new Size(80, 25);
			this.btnOK.Text = "关闭";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new Size(400, 170);
			this.Controls.Add(this.lbInfor);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tb_MachineCode);
			this.Controls.Add(this.lbMemo);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "软件注册";
			this.ResumeLayout(false);
		}
	}
}
