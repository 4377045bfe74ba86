/*
 * Shows a small borderless form that hosts an Agent ActiveX character and has it read out a money
 * amount. The amount is converted with DecimalToUpper and spoken in three steps: a lead-in clip,
 * one clip per character, then the whole text. The replay button repeats those steps from the
 * stored text, and closing the form unloads the character.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// fmAgent 的摘要说明。
	/// </summary>
	public class fmAgent : fmBaseForm
	{
		private string strVoicePath = Application.StartupPath+"/sound/";
		private string strSub = ".wav";
		private string strMoney;
		private AxAgentObjects.AxAgent myAgent;		
		private AgentObjects.IAgentCtlCharacterEx Character;
		private Janus.Windows.EditControls.UIButton btn_Save;
		private Janus.Windows.EditControls.UIButton buttonXP1;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		#region 构造函数
		public fmAgent()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// InitializeComponent must run first because it creates myAgent; here strMoney is
			// null, which Convert.ToDecimal turns into zero.
			fmAgent_Initial();
		}
        public fmAgent(string money)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // Set before fmAgent_Initial, which parses it as a decimal and throws on non-numeric
            // text.
            strMoney = money;
            fmAgent_Initial();
        }
		#endregion
		#region 清理所有正在使用的资源。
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
		#endregion
		#region 窗体初始化
		private void fmAgent_Initial()
		{
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
			// The key "CharacterID" links this load, the lookup below and the unload in
			// fmAgent_Closing.
			myAgent.Characters.Load("CharacterID",Application.StartupPath+"/agent/Vrgirl.acs");
			Character = myAgent.Characters["CharacterID"];
			Character.Left = 760;
            Character.Top = 170;
			Character.Show(null);
			Character.LanguageID = 0x0409;
			DecimalToUpper d = new DecimalToUpper();
			// Overwrites strMoney with the converted text, so btn_Save_Click replays it without
			// converting again.
			strMoney = d.ToUpper(Convert.ToDecimal(strMoney));
			Character.Speak("金额是：",strVoicePath+"Money.wav");
			// Each character c plays the clip sound/c.wav under the startup folder.
			for(int i=0;i<strMoney.Length;i++)
				Character.Speak(strMoney.Substring(i,1),strVoicePath+strMoney.Substring(i,1)+strSub);
			Character.Speak("请收："+strMoney,null);
		}
		#endregion
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmAgent));
            this.myAgent = new AxAgentObjects.AxAgent();
            this.btn_Save = new Janus.Windows.EditControls.UIButton();
            this.buttonXP1 = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.myAgent)).BeginInit();
            this.SuspendLayout();
            // 
            // myAgent
            // 
            this.myAgent.Enabled = true;
            this.myAgent.Location = new System.Drawing.Point(8, 8);
            this.myAgent.Name = "myAgent";
            this.myAgent.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("myAgent.OcxState")));
            this.myAgent.Size = new System.Drawing.Size(32, 32);
            this.myAgent.TabIndex = 0;
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btn_Save.Location = new System.Drawing.Point(0, 0);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.ShowFocusRectangle = false;
            this.btn_Save.Size = new System.Drawing.Size(72, 24);
            this.btn_Save.TabIndex = 23;
            this.btn_Save.Text = "重 读(&R)";
            this.btn_Save.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // buttonXP1
            // 
            this.buttonXP1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXP1.Location = new System.Drawing.Point(0, 24);
            this.buttonXP1.Name = "buttonXP1";
            this.buttonXP1.ShowFocusRectangle = false;
            this.buttonXP1.Size = new System.Drawing.Size(72, 24);
            this.buttonXP1.TabIndex = 24;
            this.buttonXP1.Text = "关 闭(&C)";
            this.buttonXP1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.buttonXP1.Click += new System.EventHandler(this.buttonXP1_Click);
            // 
            // fmAgent
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(72, 48);
            this.Controls.Add(this.myAgent);
            this.Controls.Add(this.buttonXP1);
            this.Controls.Add(this.btn_Save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(800, 290);
            this.Name = "fmAgent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "智能语音控制";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.fmAgent_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.myAgent)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void fmAgent_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		
			// Releases the character loaded under the same key in fmAgent_Initial.
			myAgent.Characters.Unload("CharacterID");
		}

		private void buttonXP1_Click(object sender, System.EventArgs e)
		{
		
			Close ();
		}

		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			// Repeats the spoken sequence of fmAgent_Initial using the already converted strMoney.
			Character.Speak("金额是：",strVoicePath+"Money.wav");
			for(int i=0;i<strMoney.Length;i++)
				Character.Speak(strMoney.Substring(i,1),strVoicePath+strMoney.Substring(i,1)+strSub);
			Character.Speak("请收："+strMoney,null);
		}
	}
}
