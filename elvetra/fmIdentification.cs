/*
 * Shows a small dialog that matches a finger pressed on the fingerprint reader against a set of
 * stored templates and hands the matching ID to the caller. On load it starts the reader engine
 * and fills an in-memory cache with each non-empty template under its ID. Each capture event
 * searches that cache: a hit raises eventEndIdentification and closes the form, a miss asks for
 * another press. Closing frees the cache and stops the engine.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// fmIdentification 指纹识别：在指纹仪上按手指，认出是哪个指纹模板后把它的编号交给调用的窗体。
	/// </summary>
	public class fmIdentification : System.Windows.Forms.Form
	{
		public event EndIdentification eventEndIdentification;
		/// <summary>
		/// Parallel to strTemplates: template i is registered under iIds[i], and strTemplates is
		/// indexed up to iIds.Length, so it must be at least as long.
		/// </summary>
		private int[] iIds;
		private string[] strTemplates;
		/// <summary>
		/// Handle from CreateFPCacheDB; it stays 0 when engine start fails, and it is still passed
		/// to FreeFPCacheDB on closing.
		/// </summary>
		private int fpcHandle;
		private AxZKFPEngXControl.AxZKFPEngX axZKFPEngX1;
		private System.Windows.Forms.Label lb_Caption;
		private Janus.Windows.EditControls.UIButton btn_Close;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 指纹识别
		/// </summary>
		/// <param name="ids">指纹模板的编号</param>
		/// <param name="templates">指纹模板</param>
		public fmIdentification(int[] ids, string[] templates)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			iIds = ids;
			strTemplates = templates;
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
			this.axZKFPEngX1.OnCapture += new AxZKFPEngXControl.IZKFPEngXEvents_OnCaptureEventHandler(this.axZKFPEngX1_OnCapture);
			// 
			// lb_Caption
			// 
			this.lb_Caption.Location = new System.Drawing.Point(8, 16);
			this.lb_Caption.Name = "lb_Caption";
			this.lb_Caption.Size = new System.Drawing.Size(264, 40);
			this.lb_Caption.Text = "请在指纹仪上按手指";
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
			// fmIdentification
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(280, 96);
			this.Controls.Add(this.axZKFPEngX1);
			this.Controls.Add(this.lb_Caption);
			this.Controls.Add(this.btn_Close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fmIdentification";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "指纹识别";
			this.Load += new System.EventHandler(this.fmIdentification_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.fmIdentification_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		private void fmIdentification_Load(object sender, System.EventArgs e)
		{
			// A nonzero InitEngine result counts as failure, so no cache is built.
			if (axZKFPEngX1.InitEngine() != 0)
			{
				lb_Caption.Text = "指纹仪初始化失败，请检查指纹仪是否连接！";
				return;
			}
			fpcHandle = axZKFPEngX1.CreateFPCacheDB();
			// Empty template strings are skipped, so an ID with no enrolled fingerprint can never
			// be returned.
			for (int i = 0; i < iIds.Length; i++)
				if (strTemplates[i] != "")
					axZKFPEngX1.AddRegTemplateStrToFPCacheDB(fpcHandle, iIds[i], strTemplates[i]);
		}

		/// <summary>
		/// 按了手指：认出时交出编号并关闭，否则请重按
		/// </summary>
		private void axZKFPEngX1_OnCapture(object sender, AxZKFPEngXControl.IZKFPEngXEvents_OnCaptureEvent e)
		{
			// Both values are passed by reference, so the engine may overwrite them; neither is
			// read afterwards.
			int iScore = 8;
			int iProcessedNumber = 0;
			int iNumber = axZKFPEngX1.IdentificationInFPCacheDB(fpcHandle, e.aTemplate, ref iScore, ref iProcessedNumber);
			// Any value from 0 up is an ID registered above, e.g. with ids {5, 9} and a match on
			// the second template, iNumber is 9.
			if (iNumber > -1)
			{
				if (eventEndIdentification != null)
					eventEndIdentification(iNumber);
				// The subscriber gets the ID before Close raises Closing, which shuts the engine.
				Close();
			}
			else
				lb_Caption.Text = "指纹不能识别，请重新按手指";
		}

		private void fmIdentification_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			axZKFPEngX1.FreeFPCacheDB(fpcHandle);
			axZKFPEngX1.EndEngine();
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		public delegate void EndIdentification(int iNumber);
	}
}
