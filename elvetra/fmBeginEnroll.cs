/*
 * Runs fingerprint enrollment. Load starts the engine and enrollment, and OnEnroll either passes
 * the template string to eventEndRoll and closes or restarts enrollment. Every close of the form
 * shuts the engine down.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// fmBeginEnroll 指纹采集：在指纹仪上按同一手指三次，采集成功后把指纹模板交给调用的窗体。
	/// </summary>
	public class fmBeginEnroll : System.Windows.Forms.Form
	{
		/// <summary>
		/// Subscribers receive the enrolled template as a string; with none attached, a successful
		/// enrollment only closes the form.
		/// </summary>
		public event EndRoll eventEndRoll;
		private AxZKFPEngXControl.AxZKFPEngX axZKFPEngX1;
		private System.Windows.Forms.Label lb_Caption;
		private Janus.Windows.EditControls.UIButton btn_Close;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fmBeginEnroll()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.axZKFPEngX1 = new AxZKFPEngXControl.AxZKFPEngX();
			this.lb_Caption = new System.Windows.Forms.Label();
			this.btn_Close = new Janus.Windows.EditControls.UIButton();
			this.SuspendLayout();
			// 
			// axZKFPEngX1
			// 
			this.axZKFPEngX1.Location = new System.Drawing.Point(0, 0);
			this.axZKFPEngX1.Name = "axZKFPEngX1";
			this.axZKFPEngX1.Size = new System.Drawing.Size(0, 0);
			this.axZKFPEngX1.OnEnroll += new AxZKFPEngXControl.IZKFPEngXEvents_OnEnrollEventHandler(this.axZKFPEngX1_OnEnroll);
			// 
			// lb_Caption
			// 
			this.lb_Caption.Location = new System.Drawing.Point(8, 16);
			this.lb_Caption.Name = "lb_Caption";
			this.lb_Caption.Size = new System.Drawing.Size(264, 40);
			this.lb_Caption.Text = "请在指纹仪上按同一手指三次";
			this.lb_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_Close
			// 
			this.btn_Close.Location = new System.Drawing.Point(104, 64);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(72, 24);
			this.btn_Close.Text = "关 闭(&C)";
			this.btn_Close.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// fmBeginEnroll
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(280, 96);
			this.Controls.Add(this.axZKFPEngX1);
			this.Controls.Add(this.lb_Caption);
			this.Controls.Add(this.btn_Close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fmBeginEnroll";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "指纹采集";
			this.Load += new System.EventHandler(this.fmBeginEnroll_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.fmBeginEnroll_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		private void fmBeginEnroll_Load(object sender, System.EventArgs e)
		{
			// InitEngine returning 0 counts as success; any other value leaves the form open with
			// an error message and no enrollment running.
			if (axZKFPEngX1.InitEngine() == 0)
				axZKFPEngX1.BeginEnroll();
			else
				lb_Caption.Text = "指纹仪初始化失败，请检查指纹仪是否连接！";
		}

		/// <summary>
		/// 采集结束：成功时交出指纹模板并关闭，否则重新采集
		/// </summary>
		private void axZKFPEngX1_OnEnroll(object sender, AxZKFPEngXControl.IZKFPEngXEvents_OnEnrollEvent e)
		{
			if (e.actionResult)
			{
				if (eventEndRoll != null)
					eventEndRoll(axZKFPEngX1.GetTemplateAsString());
				Close();
			}
			else
			{
				lb_Caption.Text = "三次按的不是同一手指，请重新按三次";
				// Enrollment restarts in place, so the dialog stays open until three matching
				// presses succeed or the user closes it.
				axZKFPEngX1.BeginEnroll();
			}
		}

		private void fmBeginEnroll_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			axZKFPEngX1.EndEngine();
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		public delegate void EndRoll(string strTemplate);
	}
}
