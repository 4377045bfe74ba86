/*
 * Runs a cashier's shift handover against the ChangeWork table. On load, it looks up the current
 * user's open record for this branch. If the newest one is marked 在岗, the form enters hand-off
 * mode: it shows that record's opening cash and sums the cash of settled ReceiptBill rows since
 * the shift began. Otherwise, saving starts a new shift. Saving either marks the open record 离岗,
 * or inserts a new 在岗 record once no cashier at the branch is still 在岗. Each success sets a status
 * flag through csBasicConfig.setChangeWorkStatue.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX.EditControls;
namespace elvetra
{
	/// <summary>
	/// fmChangeWork 的摘要说明。
	/// </summary>
	public class fmChangeWork : fmBaseForm
	{
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		protected Janus.Windows.EditControls.UIButton btnSave;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label1;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Operator;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label2;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_Time;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_StartMoney;
		private System.Windows.Forms.Label label3;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
		private Janus.Windows.GridEX.EditControls.EditBox tb_SubCompany;
		private System.Windows.Forms.Label lbsu;
		private Janus.Windows.GridEX.EditControls.EditBox tb_ReceiveMoney;
		csDataBaseOperator dBo = new csDataBaseOperator();
		System.Data.DataSet myDataSet = new System.Data.DataSet();
		/// <summary>
		/// 1 means save hands off the user's open shift; 0 means save starts a new one. It is set
		/// only in fmChangeWork_Load.
		/// </summary>
		int iType = 0;
		csMakeLog ml = new csMakeLog();
    private System.ComponentModel.IContainer components = null;

		public fmChangeWork()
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
				if(components != null)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmChangeWork));
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.tb_ReceiveMoney = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_SubCompany = new Janus.Windows.GridEX.EditControls.EditBox();
            this.lbsu = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_StartMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_Operator = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dt_Time = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 368);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(456, 48);
            this.uiGroupBox1.TabIndex = 175;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(120, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 26);
            this.btnSave.TabIndex = 172;
            this.btnSave.Text = "确 定(&S)";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSave.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(304, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 26);
            this.btnExit.TabIndex = 173;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.tb_ReceiveMoney);
            this.uiGroupBox2.Controls.Add(this.tb_Memo);
            this.uiGroupBox2.Controls.Add(this.label3);
            this.uiGroupBox2.Controls.Add(this.tb_SubCompany);
            this.uiGroupBox2.Controls.Add(this.lbsu);
            this.uiGroupBox2.Controls.Add(this.label2);
            this.uiGroupBox2.Controls.Add(this.tb_StartMoney);
            this.uiGroupBox2.Controls.Add(this.label15);
            this.uiGroupBox2.Controls.Add(this.tb_Operator);
            this.uiGroupBox2.Controls.Add(this.label1);
            this.uiGroupBox2.Controls.Add(this.dt_Time);
            this.uiGroupBox2.Controls.Add(this.label5);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(456, 368);
            this.uiGroupBox2.TabIndex = 176;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // tb_ReceiveMoney
            // 
            this.tb_ReceiveMoney.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_ReceiveMoney.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_ReceiveMoney.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.tb_ReceiveMoney.ForeColor = System.Drawing.Color.Red;
            this.tb_ReceiveMoney.Location = new System.Drawing.Point(176, 232);
            this.tb_ReceiveMoney.MaxLength = 30;
            this.tb_ReceiveMoney.Name = "tb_ReceiveMoney";
            this.tb_ReceiveMoney.ReadOnly = true;
            this.tb_ReceiveMoney.Size = new System.Drawing.Size(136, 23);
            this.tb_ReceiveMoney.TabIndex = 412;
            this.tb_ReceiveMoney.Text = "0";
            this.tb_ReceiveMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.tb_ReceiveMoney.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.tb_ReceiveMoney.Click += new System.EventHandler(this.tb_ReceiveMoney_Click);
            // 
            // tb_Memo
            // 
            this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Memo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
            this.tb_Memo.Location = new System.Drawing.Point(176, 276);
            this.tb_Memo.MaxLength = 500;
            this.tb_Memo.Multiline = true;
            this.tb_Memo.Name = "tb_Memo";
            this.tb_Memo.Size = new System.Drawing.Size(208, 88);
            this.tb_Memo.TabIndex = 411;
            this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
            this.label3.Location = new System.Drawing.Point(120, 280);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 19);
            this.label3.TabIndex = 410;
            this.label3.Text = "备 注：";
            // 
            // tb_SubCompany
            // 
            this.tb_SubCompany.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_SubCompany.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_SubCompany.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
            this.tb_SubCompany.Location = new System.Drawing.Point(176, 144);
            this.tb_SubCompany.MaxLength = 30;
            this.tb_SubCompany.Name = "tb_SubCompany";
            this.tb_SubCompany.ReadOnly = true;
            this.tb_SubCompany.Size = new System.Drawing.Size(136, 23);
            this.tb_SubCompany.TabIndex = 409;
            this.tb_SubCompany.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.tb_SubCompany.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // lbsu
            // 
            this.lbsu.AutoSize = true;
            this.lbsu.BackColor = System.Drawing.Color.Transparent;
            this.lbsu.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
            this.lbsu.Location = new System.Drawing.Point(120, 152);
            this.lbsu.Name = "lbsu";
            this.lbsu.Size = new System.Drawing.Size(56, 19);
            this.lbsu.TabIndex = 408;
            this.lbsu.Text = "分 店：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
            this.label2.Location = new System.Drawing.Point(72, 237);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 19);
            this.label2.TabIndex = 407;
            this.label2.Text = "本期实收现金：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_StartMoney
            // 
            this.tb_StartMoney.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_StartMoney.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_StartMoney.DecimalDigits = 3;
            this.tb_StartMoney.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
            this.tb_StartMoney.ForeColor = System.Drawing.Color.Red;
            this.tb_StartMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Number;
            this.tb_StartMoney.Location = new System.Drawing.Point(176, 188);
            this.tb_StartMoney.Name = "tb_StartMoney";
            this.tb_StartMoney.Size = new System.Drawing.Size(136, 23);
            this.tb_StartMoney.TabIndex = 404;
            this.tb_StartMoney.Text = "0";
            this.tb_StartMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.tb_StartMoney.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_StartMoney.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
            this.label15.Location = new System.Drawing.Point(96, 191);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 19);
            this.label15.TabIndex = 405;
            this.label15.Text = "期初现金：";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Operator
            // 
            this.tb_Operator.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Operator.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Operator.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
            this.tb_Operator.Location = new System.Drawing.Point(176, 100);
            this.tb_Operator.MaxLength = 30;
            this.tb_Operator.Name = "tb_Operator";
            this.tb_Operator.ReadOnly = true;
            this.tb_Operator.Size = new System.Drawing.Size(136, 23);
            this.tb_Operator.TabIndex = 403;
            this.tb_Operator.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.tb_Operator.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
            this.label1.Location = new System.Drawing.Point(112, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 19);
            this.label1.TabIndex = 68;
            this.label1.Text = "收银员：";
            // 
            // dt_Time
            // 
            this.dt_Time.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_Time.DateFormat = Janus.Windows.CalendarCombo.DateFormat.DateTime;
            // 
            // dt_Time.DropDownCalendar
            // 
            this.dt_Time.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_Time.DropDownCalendar.Name = "";
            this.dt_Time.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_Time.DropDownCalendar.TabIndex = 0;
            this.dt_Time.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_Time.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
            this.dt_Time.Location = new System.Drawing.Point(176, 56);
            this.dt_Time.Name = "dt_Time";
            this.dt_Time.ReadOnly = true;
            this.dt_Time.Size = new System.Drawing.Size(240, 23);
            this.dt_Time.TabIndex = 66;
            this.dt_Time.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_Time.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
            this.label5.Location = new System.Drawing.Point(96, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 19);
            this.label5.TabIndex = 67;
            this.label5.Text = "当前时间：";
            // 
            // fmChangeWork
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(456, 416);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "fmChangeWork";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "交接班";
            this.Load += new System.EventHandler(this.fmChangeWork_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Doubles single quotes so text can sit inside a quoted SQL literal, e.g. O'Neil becomes
		/// O''Neil; null becomes an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmChangeWork_Text);
			this.Close();
		}

		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			string str;
			if(iType == 1)
			{
				str=" Update ChangeWork Set 交班时间 ='" + dt_Time.Value +
					"', 状态 ='" + "离岗" +
					"', 本期实收现金 =" + tb_ReceiveMoney.Text +
					", 备注 ='" + SqlText(tb_Memo.Text) +
					"' Where 分店 = '" + SqlText(ml.GetSubCompanyName()) +
					"' And 收银员 ='" + SqlText(tb_Operator.Text) +
					"' And 状态 ='" + "在岗" +
					"'";
				// The success message and status flag follow for any result above -2.
				if(dBo.ExecSQLNonQuery(str)> -2)
				{					
					MyMessageBox myMessageBox=new MyMessageBox("交班成功！");	
					myMessageBox.ShowDialog();
					csBasicConfig myConfigFile = new csBasicConfig();
					myConfigFile.setChangeWorkStatue(0);
				}
			}
			else
			{
				str=" SELECT * FROM ChangeWork Where 状态 ='";
				str += "在岗' And 分店 = '" + SqlText(ml.GetSubCompanyName()) + "'";
				System.Data.DataTable myDataTable = dBo.ExecSQLQuery(str);
				// Any 在岗 row at this branch blocks taking over, whoever the cashier is. Names are
				// joined with no separator, so cashiers A and B show as [AB].
				if(myDataTable.Rows.Count > 0)
				{
					string name="";
					for(int y = 0;y<myDataTable.Rows.Count;y++)
						name += myDataTable.Rows[y]["收银员"].ToString();
					MyMessageBox myMessageBox=new MyMessageBox("[" + name + "]尚未交班，请重新登录再交班！");	
					myMessageBox.ShowDialog();
					this.Close();						
				}
				else
				{		
					str = " INSERT INTO ChangeWork ( 收银员, 接班时间, 状态, 分店, 期初现金, 备注 ) VALUES ( '"
						+ SqlText(tb_Operator.Text) + "','"
						+ dt_Time.Value + "','"
						+ "在岗','"
						+ SqlText(tb_SubCompany.Text) + "',"					
						+ System.Convert.ToDecimal(tb_StartMoney.Value).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", '"					
						+ SqlText(tb_Memo.Text) + "')";
					if(dBo.ExecSQLNonQuery(str)> -2)
					{					
						MyMessageBox myMessageBox=new MyMessageBox("接班成功！");	
						myMessageBox.ShowDialog();
						csBasicConfig myConfigFile = new csBasicConfig();
						myConfigFile.setChangeWorkStatue(1);
					}
				}
			}
			this.Close();
		}

		private void fmChangeWork_Load(object sender, System.EventArgs e)
		{
			ml.userEnter(csBasicConfig.fmChangeWork_Text);
			this.Text = csBasicConfig.fmChangeWork_Text;
			// This one timestamp is written to the record and also ends the receipt-sum range
			// below.
			dt_Time.Value=System.DateTime.Now;
			tb_Operator.Text = csBasicConfig.strUserName;
			tb_SubCompany.Text = ml.GetSubCompanyName();
			string str=" SELECT * FROM ChangeWork Where 收银员 ='" + SqlText(csBasicConfig.strUserName) +
				"' And 分店 ='" + SqlText(ml.GetSubCompanyName()) + "' And 交班时间 is null " +
				" Order by 接班时间 desc";
			System.Data.DataTable myDataTable = dBo.ExecSQLQuery(str);
			// Only the newest open row decides the mode, because of the descending 接班时间 order. A
			// newest row with any other status gives take-over mode.
			if(myDataTable.Rows.Count > 0)
				if(myDataTable.Rows[0]["状态"].ToString() == "在岗")
				{
					iType = 1;
					tb_StartMoney.Text=myDataTable.Rows[0]["期初现金"].ToString();
				}
				else
					iType = 0;
			else
				iType = 0;
			if(iType == 1)
				this.Text += "--交班";
			else
				this.Text += "--接班（请仔细核对期初金额）";
			if(iType == 1)
			{
				// Sums cash only from 已结帐 bills entered by this operator, between the shift start
				// and the time shown on the form.
				str=" SELECT sum(现金) as 本期实收现金 FROM ReceiptBill Where 日期 >= #" 
					+ myDataTable.Rows[0]["接班时间"].ToString()
					+ "# And 日期 <= #" 
					+ dt_Time.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# And 状态 = '已结帐' And 操作员 ='" + SqlText(csBasicConfig.strUserName) + "'";
				myDataTable = dBo.ExecSQLQuery(str);
				// SUM over no matching bills yields a null, whose text is empty, so the field
				// keeps its initial "0".
				if(myDataTable.Rows[0]["本期实收现金"].ToString().Length > 0)
				{
					string str1=myDataTable.Rows[0]["本期实收现金"].ToString();
					// Truncates rather than rounds to two decimals, e.g. "123.4567" becomes
					// "123.45", while "12.3" is left as it is.
					if(str1.IndexOf(".") > -1 && str1.Length > str1.IndexOf(".") + 3)
						str1 = str1.Substring(0, str1.IndexOf(".")+3);
					tb_ReceiveMoney.Text = str1;
				}
			}
		}

		private void tb_ReceiveMoney_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
