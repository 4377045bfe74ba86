/*
 * Shows a borderless dialog that sends one SMS text message to a member and records the attempt.
 * Either constructor stores card details or booking details as strings. On Load, a template is
 * picked by send type, its bracketed placeholders are filled, and the result is shown in
 * lbContent. A one-second timer sends that label text through the configured SMS provider on its
 * second tick, writes the outcome into the SendSms table and enables the close button. After the
 * eleventh tick the form closes itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
namespace elvetra
{
	/// <summary>
	/// fmSendMessage 的摘要说明。
	/// </summary>
	public class fmSendMessage : System.Windows.Forms.Form
	{
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private System.Windows.Forms.Label lb_Caption;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label lbContent;
		private System.ComponentModel.IContainer components;
        csDataBaseOperator dBo = new csDataBaseOperator();
		csMakeLog ml=new csMakeLog();
		string user="";
		string pass="";
        /// <summary>
        /// Counts timer ticks. The message is sent on tick 2 and the form closes on tick 11.
        /// </summary>
        int iSend = 0;

        string strTel;
        string strMemberNumber;
        string strMemberName;
        string strCardClass;
        string strCardNumber;
        string strCardMoney;
        string strCardLeftMoney;
        string strCardFillMoney;
        string strSendType;

        string strBookingTime;
        string strServiceName;
        string strEmployee;

		public fmSendMessage()
		{
			InitializeComponent();
		}
        /// <summary>
        /// Used for card messages. The booking fields stay null, so Replace removes the booking
        /// placeholders from the template instead of filling them.
        /// </summary>
        public fmSendMessage(string tel, string memberNumber, string memberName, string cardNumber, string cardClass, double cardMoney, double cardFillMoney, double cardLeftMoney,string sendType)
        {
            InitializeComponent();
            strTel = tel;
            strMemberNumber = memberNumber;
            strMemberName = memberName;
            strCardClass = cardClass;
            strCardNumber = cardNumber;
            // Amounts are formatted with the current culture's default double format, so 100.5 may
            // appear as "100.5" or "100,5".
            strCardMoney = cardMoney.ToString();
            strCardLeftMoney = cardLeftMoney.ToString();
            strCardFillMoney = cardFillMoney.ToString();
            strSendType = sendType;
        }
        /// <summary>
        /// Used for booking messages. The card fields stay null, so the card placeholders are
        /// erased from the template.
        /// </summary>
        public fmSendMessage(string tel, string memberNumber, string memberName, string bookingTime, string serviceName, string employee, string sendType)
        {
            InitializeComponent();
            strTel = tel;
            strMemberNumber = memberNumber;
            strMemberName = memberName;
            strBookingTime = bookingTime;
            strServiceName = serviceName;
            strEmployee = employee;
            strSendType = sendType;
        }
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmSendMessage));
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			this.lbContent = new System.Windows.Forms.Label();
			this.lb_Caption = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiGroupBox2
			// 
			this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox2.Controls.Add(this.btnExit);
			this.uiGroupBox2.Controls.Add(this.lbContent);
			this.uiGroupBox2.Controls.Add(this.lb_Caption);
			this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(408, 152);
			this.uiGroupBox2.TabIndex = 101;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// btnExit
			// 
			this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Enabled = false;
			this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
			this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
			this.btnExit.Location = new System.Drawing.Point(288, 112);
			this.btnExit.Name = "btnExit";
			this.btnExit.ShowFocusRectangle = false;
			this.btnExit.Size = new System.Drawing.Size(96, 26);
			this.btnExit.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
			this.btnExit.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
			this.btnExit.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.btnExit.TabIndex = 174;
			this.btnExit.Text = "确定关闭";
			this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// lbContent
			// 
			this.lbContent.BackColor = System.Drawing.Color.Transparent;
			this.lbContent.ForeColor = System.Drawing.Color.Red;
			this.lbContent.Location = new System.Drawing.Point(24, 48);
			this.lbContent.Name = "lbContent";
			this.lbContent.Size = new System.Drawing.Size(368, 56);
			this.lbContent.TabIndex = 20;
			// 
			// lb_Caption
			// 
			this.lb_Caption.BackColor = System.Drawing.Color.SteelBlue;
			this.lb_Caption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lb_Caption.Dock = System.Windows.Forms.DockStyle.Top;
			this.lb_Caption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lb_Caption.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Caption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lb_Caption.Image = ((System.Drawing.Image)(resources.GetObject("lb_Caption.Image")));
			this.lb_Caption.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lb_Caption.Location = new System.Drawing.Point(0, 0);
			this.lb_Caption.Name = "lb_Caption";
			this.lb_Caption.Size = new System.Drawing.Size(408, 35);
			this.lb_Caption.TabIndex = 12;
			this.lb_Caption.Text = "正在发送短信";
			this.lb_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// fmSendMessage
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(408, 152);
			this.Controls.Add(this.uiGroupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "fmSendMessage";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "项目选择";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.fmSendMessage_Closing);
			this.Load += new System.EventHandler(this.fmSendMessage_Load);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        /// <summary>
        /// Escape closes the form even while the close button is still disabled. Returning false
        /// without calling the base reports no key as handled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return false;
        }
		private void fmSendMessage_Load(object sender, System.EventArgs e)
		{
			user=ml.getBasicSettingValue("SmsUserName");
			pass=ml.getBasicSettingValue("SmsPassword");
			
			lb_Caption.Text="正在发送短信到【"+strMemberName+"-"+strTel+"】";
            string Content = "";

            // A send type other than these four leaves Content empty, so only the optional suffix
            // is sent.
            if (strSendType == "消费")
                Content = ml.sAutoSendReceiptMessageContent;
            if (strSendType == "发卡")
                Content = ml.sAutoSendRegisterMessageContent;
            if (strSendType == "充值")
                Content = ml.sAutoSendFillMessageContent;
            if (strSendType == "预约")
                Content = ml.sAutoSendBookingMessageContent;

            Content = Content.Replace("[顾客姓名]", strMemberName);
            Content = Content.Replace("[顾客编号]", strMemberNumber);
            Content = Content.Replace("[卡级]", strCardClass);
            Content = Content.Replace("[卡号]", strCardNumber);
            Content = Content.Replace("[本次划卡]", strCardMoney);
            Content = Content.Replace("[卡余额]", strCardLeftMoney);
            Content = Content.Replace("[充值金额]", strCardFillMoney);
            Content = Content.Replace("[店名]", ml.GetCompanyName());
            // Date and time are taken when the form loads, not when the message is actually sent.
            Content = Content.Replace("[日期]", System.DateTime.Now.ToShortDateString());
            Content = Content.Replace("[时间]", System.DateTime.Now.ToShortTimeString());
            Content = Content.Replace("[预约时间]", strBookingTime);
            Content = Content.Replace("[项目名称]", strServiceName);
            Content = Content.Replace("[预约员工]", strEmployee);

            lbContent.Text = Content;
            // The suffix is added after filling because lbContent.Text is the exact text both sent
            // and logged.
            if (ml.sSmsSub.Length > 0)
            {
                lbContent.Text += "【" + ml.sSmsSub + "】";
            }
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void fmSendMessage_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{		
		}

		/// <summary>
		/// Makes a value fit inside a single-quoted SQL literal by doubling quotes, for example
		/// O'Neil becomes O''Neil. Null becomes an empty string.
		/// </summary>
		private string SqlText(string s)
		{
			if (s == null)
				return "";
			return s.Replace("'", "''");
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
            iSend++;
			// The send runs inside the tick on the UI thread, so the form stays unresponsive until
			// the provider call returns.
			if(iSend == 2)
			{
				try
				{
				string s="";
						// The supplier setting picks the provider class. Any value other than 0, 1
						// or 2 leaves s empty, blanks the caption and logs an empty result. The
						// number is passed with a trailing comma.
						if(ml.iSmsSupplier==0)
						{
							Vallalia.Common.WZSms818 Send818=new Vallalia.Common.WZSms818(user,pass);
                            s = Send818.SingleSend(this.strTel + ",", lbContent.Text);
						}
						if(ml.iSmsSupplier==1)
						{
							Vallalia.Common.Sms01 Send818=new Vallalia.Common.Sms01(user,pass);
                            s = Send818.SingleSend(this.strTel + ",", lbContent.Text);
						}
						if(ml.iSmsSupplier==2)
						{
							Vallalia.Common.Sms02 Send818=new Vallalia.Common.Sms02(user,pass);
                            s = Send818.SingleSend(this.strTel + ",", lbContent.Text);
						}
                    lb_Caption.Text = s;
                    string sql = " INSERT INTO SendSms ( 号码, 姓名, 内容, 时间, 结果, 类别 ) VALUES ( '";
                    sql += SqlText(this.strTel) + "','";
                    sql += SqlText(this.strMemberName) + "','";
                    sql += SqlText(this.lbContent.Text) + "','";
                    // The timestamp uses the current culture's format and is not passed through
                    // SqlText.
                    sql += System.DateTime.Now.ToString() + "','";
                    sql += SqlText(s) + "','";
                    sql += SqlText(this.strSendType) + "')";
                    dBo.ExecSQLNonQuery(sql);
				}
				catch(Exception)
				{
					// Any failure from the send or from the insert lands here. If only the insert
					// failed, the message may still have been delivered without a log row.
					lb_Caption.Text="发送短信过程遇到异常，请检查网络！";
				}
				// Runs after success or failure alike, so the user can always dismiss the form
				// once the attempt ends.
				btnExit.Enabled = true;
			}
			if(iSend>10)
			{
				this.timer1.Dispose();
				this.Close();
			}

		}
	}
}
