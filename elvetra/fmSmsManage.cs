/*
 * Lets a user queue text messages, send them through one of three supplier classes and browse the
 * log of sent messages. On load the form builds two in-memory tables and binds them to the two
 * grids on the first tab: a send queue with 号码, 姓名 and 内容 columns, and a results table that adds
 * 结果. It also reads the account name and password from basic settings at that point. Rows enter
 * the queue through addToSmsTable, either from the Add button or from the resend button on the log
 * tab, which reuses rows stored in the SendSms table. Sending checks a permission flag and the
 * account balance, then sends each queued row, records it in SendSms, shows it in the results grid
 * and finally empties the queue.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using Vallalia.Common ;
using Vallalia.UICtrols.MemberCareCard ;
namespace elvetra
{
	public class fmSmsManage : elvetra.fmBaseForm
	{
		private elvetra.Dataset1 dataset11;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;

		///<summary>
		///Required designer variable.
		///</summary>
		private System.ComponentModel.Container components = null;
        private Janus.Windows.UI.Tab.UITab uiTab1;
        private Janus.Windows.UI.Tab.UITabPage uitp_Sms;
        private Janus.Windows.UI.CommandBars.UICommand cmdSendSms;
        private Janus.Windows.UI.CommandBars.UICommand cmdSendSms1;
        private Janus.Windows.EditControls.UIButton uibt_Delete;
        private Janus.Windows.GridEX.GridEX gridEXSmsResult;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lb_SmsLength;
        private Janus.Windows.EditControls.UIButton uibt_ClearList;
        private Janus.Windows.EditControls.UIButton uibt_Send;
        private Janus.Windows.EditControls.UIButton uibt_ClearContent;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Content;
        private Janus.Windows.GridEX.GridEX gridEXSms;
        private Janus.Windows.EditControls.UIButton uibt_Add;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Name;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Number;
        private Janus.Windows.UI.Tab.UITabPage uitp_SmsRecord;
        private Janus.Windows.GridEX.GridEX gridEX2;
        private Janus.Windows.EditControls.UIButton btn_Find;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
        private System.Windows.Forms.Label label5;
        private Janus.Windows.EditControls.UICheckBox chb_Date;
        private System.Data.DataTable myDataTable = new DataTable();
        private System.Data.DataTable dtTable = new DataTable();
        /// <summary>
        /// Runs the INSERT that logs each sent message and the SELECT behind the log grid.
        /// </summary>
        private csDataBaseOperator dBo = new csDataBaseOperator();
        private csMakeLog ml = new csMakeLog();
        /// <summary>
        /// Send queue bound to gridEXSms; its columns exist only after initSmsTable has run in
        /// Load.
        /// </summary>
        private System.Data.DataTable dtSmsTable = new DataTable();
        /// <summary>
        /// Results of the current session, bound to gridEXSmsResult; each send puts the newest row
        /// at the top.
        /// </summary>
        private System.Data.DataTable dtSmsResultTable = new DataTable();
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label label6;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox4;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox5;
        private Janus.Windows.EditControls.UIComboBox cb_Type;
        private System.Windows.Forms.Label label7;
        private Janus.Windows.EditControls.UIButton btn_ResSend;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Filled in Load and passed, together with pass, to every supplier class constructor for
        /// balance checks and sends.
        /// </summary>
        private string user = ""; //登录名称
        private string pass = ""; //登录密码
		public fmSmsManage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXSmsResult_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(elvetra.fmSmsManage));
            Janus.Windows.GridEX.GridEXLayout gridEXSms_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_Number_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.EditControls.UIComboBoxItem UIComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem UIComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem UIComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
            this.uiTab1 = new Janus.Windows.UI.Tab.UITab();
            this.uitp_Sms = new Janus.Windows.UI.Tab.UITabPage();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.gridEXSmsResult = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.uibt_Delete = new Janus.Windows.EditControls.UIButton();
            this.uibt_ClearList = new Janus.Windows.EditControls.UIButton();
            this.uibt_Send = new Janus.Windows.EditControls.UIButton();
            this.gridEXSms = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lb_SmsLength = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Name = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Content = new Janus.Windows.GridEX.EditControls.EditBox();
            this.mcc_Number = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.uibt_Add = new Janus.Windows.EditControls.UIButton();
            this.uibt_ClearContent = new Janus.Windows.EditControls.UIButton();
            this.uitp_SmsRecord = new Janus.Windows.UI.Tab.UITabPage();
            this.gridEX2 = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox5 = new Janus.Windows.EditControls.UIGroupBox();
            this.btn_ResSend = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox4 = new Janus.Windows.EditControls.UIGroupBox();
            this.cb_Type = new Janus.Windows.EditControls.UIComboBox();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.chb_Date = new Janus.Windows.EditControls.UICheckBox();
            this.btn_Find = new Janus.Windows.EditControls.UIButton();
            this.label7 = new System.Windows.Forms.Label();
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiCommandManager1 = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cmdSendSms = new Janus.Windows.UI.CommandBars.UICommand("cmdSendSms");
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cmdSendSms1 = new Janus.Windows.UI.CommandBars.UICommand("cmdSendSms");
            this.dataset11 = new elvetra.Dataset1();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uiTab1)).BeginInit();
            this.uiTab1.SuspendLayout();
            this.uitp_Sms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXSmsResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXSms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.uitp_SmsRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox5)).BeginInit();
            this.uiGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).BeginInit();
            this.uiGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1.EditContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset11)).BeginInit();
            this.SuspendLayout();
            // 
            // uiTab1
            // 
            this.uiTab1.BackColor = System.Drawing.SystemColors.Control;
            this.uiTab1.Controls.Add(this.uitp_Sms);
            this.uiTab1.Controls.Add(this.uitp_SmsRecord);
            this.uiTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTab1.Location = new System.Drawing.Point(0, 0);
            this.uiTab1.Name = "uiTab1";
            this.uiTab1.SelectedIndex = 0;
            this.uiTab1.Size = new System.Drawing.Size(820, 494);
            this.uiTab1.TabIndex = 12;
            this.uiTab1.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.uitp_Sms,
            this.uitp_SmsRecord});
            this.uiTab1.TabStripAlignment = Janus.Windows.UI.Tab.TabStripAlignment.Left;
            this.uiTab1.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
            // 
            // uitp_Sms
            // 
            this.uitp_Sms.Controls.Add(this.uiGroupBox1);
            this.uitp_Sms.Controls.Add(this.uiGroupBox2);
            this.uitp_Sms.Controls.Add(this.uiGroupBox3);
            this.uitp_Sms.Location = new System.Drawing.Point(23, 1);
            this.uitp_Sms.Name = "uitp_Sms";
            this.uitp_Sms.Size = new System.Drawing.Size(796, 492);
            this.uitp_Sms.TabIndex = 1;
            this.uitp_Sms.Text = "短信发送";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.gridEXSmsResult);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 304);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(796, 188);
            this.uiGroupBox1.TabIndex = 450;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // gridEXSmsResult
            // 
            this.gridEXSmsResult.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEXSmsResult_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"号码\"><Capti" +
                "on>号码</Caption><DataMember>号码</DataMember><Key>号码</Key><Position>0</Position><Width" +
                ">96</Width></Column0><Column1 ID=\"姓名\"><Caption>姓名</Caption><DataMember>姓名</DataMember><K" +
                "ey>姓名</Key><Position>1</Position><Width>79</Width></Column1><Column2 ID=\"内容\"><Ca" +
                "ption>内容</Caption><DataMember>内容</DataMember><Key>内容</Key><MaxLines>10</MaxLines><Po" +
                "sition>2</Position><Width>468</Width><WordWrap>True</WordWrap></Column2><Column3" +
                " ID=\"结果\"><Caption>结果</Caption><DataMember>结果</DataMember><Key>结果</Key><Position>" +
                "3</Position><Width>149</Width></Column3></Columns><GroupCondition ID=\"\" /></Root" +
                "Table></GridEXLayoutData>";
            this.gridEXSmsResult.DesignTimeLayout = gridEXSmsResult_Layout_0;
            this.gridEXSmsResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXSmsResult.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            this.gridEXSmsResult.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridEXSmsResult.GroupByBoxVisible = false;
            this.gridEXSmsResult.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEXSmsResult.Location = new System.Drawing.Point(0, 0);
            this.gridEXSmsResult.Name = "gridEXSmsResult";
            this.gridEXSmsResult.Size = new System.Drawing.Size(796, 188);
            this.gridEXSmsResult.TabIndex = 448;
            this.gridEXSmsResult.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.label6);
            this.uiGroupBox2.Controls.Add(this.uibt_Delete);
            this.uiGroupBox2.Controls.Add(this.uibt_ClearList);
            this.uiGroupBox2.Controls.Add(this.uibt_Send);
            this.uiGroupBox2.Controls.Add(this.gridEXSms);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 96);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(796, 208);
            this.uiGroupBox2.TabIndex = 451;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(352, 180);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(338, 17);
            this.label6.TabIndex = 450;
            this.label6.Text = "单击发送按钮将会把上面列表短信依次发送到相应的手机号码";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uibt_Delete
            // 
            this.uibt_Delete.BackColor = System.Drawing.Color.Transparent;
            this.uibt_Delete.Font = new System.Drawing.Font("宋体", 9F);
            this.uibt_Delete.Image = ((System.Drawing.Image)(resources.GetObject("uibt_Delete.Image")));
            this.uibt_Delete.Location = new System.Drawing.Point(144, 176);
            this.uibt_Delete.Name = "uibt_Delete";
            this.uibt_Delete.ShowFocusRectangle = false;
            this.uibt_Delete.Size = new System.Drawing.Size(84, 24);
            this.uibt_Delete.TabIndex = 449;
            this.uibt_Delete.Text = "删 除(&D)";
            this.uibt_Delete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.uibt_Delete.Click += new System.EventHandler(this.uibt_Delete_Click);
            // 
            // uibt_ClearList
            // 
            this.uibt_ClearList.BackColor = System.Drawing.Color.Transparent;
            this.uibt_ClearList.Font = new System.Drawing.Font("宋体", 9F);
            this.uibt_ClearList.Location = new System.Drawing.Point(240, 176);
            this.uibt_ClearList.Name = "uibt_ClearList";
            this.uibt_ClearList.ShowFocusRectangle = false;
            this.uibt_ClearList.Size = new System.Drawing.Size(96, 24);
            this.uibt_ClearList.TabIndex = 445;
            this.uibt_ClearList.Text = "清空列表(&L)";
            this.uibt_ClearList.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.uibt_ClearList.Click += new System.EventHandler(this.uibt_ClearList_Click);
            // 
            // uibt_Send
            // 
            this.uibt_Send.BackColor = System.Drawing.Color.Transparent;
            this.uibt_Send.Font = new System.Drawing.Font("宋体", 9F);
            this.uibt_Send.Image = ((System.Drawing.Image)(resources.GetObject("uibt_Send.Image")));
            this.uibt_Send.Location = new System.Drawing.Point(48, 176);
            this.uibt_Send.Name = "uibt_Send";
            this.uibt_Send.ShowFocusRectangle = false;
            this.uibt_Send.Size = new System.Drawing.Size(84, 24);
            this.uibt_Send.TabIndex = 444;
            this.uibt_Send.Text = "发 送(&S)";
            this.uibt_Send.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.uibt_Send.Click += new System.EventHandler(this.uibt_Send_Click);
            // 
            // gridEXSms
            // 
            gridEXSms_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><Caption>等待发送的短信号码和内容</Caption><Columns Collect" +
                "ion=\"true\"><Column0 ID=\"号码\"><Caption>号码</Caption><DataMember>号码</DataMember><Key>" +
                "号码</Key><Position>0</Position><Selectable>False</Selectable><Width>96</Width></" +
                "Column0><Column1 ID=\"姓名\"><Caption>姓名</Caption><DataMember>姓名</DataMember><Key>姓名<" +
                "/Key><Position>1</Position><Selectable>False</Selectable><Width>79</Width></Colu" +
                "mn1><Column2 ID=\"内容\"><Caption>内容</Caption><DataMember>内容</DataMember><Key>内容</Key" +
                "><MaxLines>12</MaxLines><Position>2</Position><Width>635</Width><WordWrap>True</" +
                "WordWrap></Column2></Columns><GroupCondition ID=\"\" /></RootTable></GridEXLayout" +
                "Data>";
            this.gridEXSms.DesignTimeLayout = gridEXSms_Layout_0;
            this.gridEXSms.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            this.gridEXSms.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridEXSms.GroupByBoxVisible = false;
            this.gridEXSms.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEXSms.Location = new System.Drawing.Point(0, 8);
            this.gridEXSms.Name = "gridEXSms";
            this.gridEXSms.Size = new System.Drawing.Size(816, 160);
            this.gridEXSms.TabIndex = 440;
            this.gridEXSms.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEXSms.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.label3);
            this.uiGroupBox3.Controls.Add(this.label4);
            this.uiGroupBox3.Controls.Add(this.lb_SmsLength);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.tb_Name);
            this.uiGroupBox3.Controls.Add(this.tb_Content);
            this.uiGroupBox3.Controls.Add(this.mcc_Number);
            this.uiGroupBox3.Controls.Add(this.uibt_Add);
            this.uiGroupBox3.Controls.Add(this.uibt_ClearContent);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(796, 96);
            this.uiGroupBox3.TabIndex = 452;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(8, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 17);
            this.label3.TabIndex = 413;
            this.label3.Text = "号 码：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(360, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(400, 17);
            this.label4.TabIndex = 447;
            this.label4.Text = "手机单条最大70个字符，超出将按多条计费，具体收费标准以运营商为准";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_SmsLength
            // 
            this.lb_SmsLength.AutoSize = true;
            this.lb_SmsLength.BackColor = System.Drawing.Color.Transparent;
            this.lb_SmsLength.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_SmsLength.Location = new System.Drawing.Point(192, 16);
            this.lb_SmsLength.Name = "lb_SmsLength";
            this.lb_SmsLength.Size = new System.Drawing.Size(171, 17);
            this.lb_SmsLength.TabIndex = 446;
            this.lb_SmsLength.Text = "字数总计：0个字符（含签名）";
            this.lb_SmsLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(8, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 17);
            this.label1.TabIndex = 438;
            this.label1.Text = "姓 名：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(192, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 17);
            this.label2.TabIndex = 442;
            this.label2.Text = "内 容：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Name
            // 
            this.tb_Name.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Name.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Name.Location = new System.Drawing.Point(56, 72);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(128, 21);
            this.tb_Name.TabIndex = 437;
            this.tb_Name.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Name.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Content
            // 
            this.tb_Content.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Content.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Content.Location = new System.Drawing.Point(240, 40);
            this.tb_Content.MaxLength = 140;
            this.tb_Content.Multiline = true;
            this.tb_Content.Name = "tb_Content";
            this.tb_Content.Size = new System.Drawing.Size(464, 56);
            this.tb_Content.TabIndex = 441;
            this.tb_Content.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Content.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.tb_Content.TextChanged += new System.EventHandler(this.tb_Content_TextChanged);
            // 
            // mcc_Number
            // 
            this.mcc_Number.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Number.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_Number.CausesValidation = false;
            mcc_Number_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"顾客姓名\"><Capt" +
                "ion>顾客姓名</Caption><DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><Position>0</Position" +
                "></Column0><Column1 ID=\"手机号码\"><Caption>手机号码</Caption><DataMember>手机号码</DataMember><" +
                "Key>手机号码</Key><Position>1</Position></Column1></Columns><GroupCondition ID=\"\" /></" +
                "RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><Expanda" +
                "bleGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><H" +
                "ideSelection>Highlight</HideSelection><DisplayMember>手机号码</DisplayMember><Value" +
                "Member>顾客编号</ValueMember></GridEXLayoutData>";
            this.mcc_Number.DesignTimeLayout = mcc_Number_DesignTimeLayout;
            this.mcc_Number.DisplayMember = "手机号码";
            this.mcc_Number.ImeMode = System.Windows.Forms.ImeMode.On;
            this.mcc_Number.Location = new System.Drawing.Point(56, 40);
            this.mcc_Number.Name = "mcc_Number";
            this.mcc_Number.Size = new System.Drawing.Size(128, 21);
            this.mcc_Number.TabIndex = 412;
            this.mcc_Number.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_Number.ValueMember = "顾客编号";
            this.mcc_Number.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_Number.TextChanged += new System.EventHandler(this.mcc_Number_TextChanged);
            // 
            // uibt_Add
            // 
            this.uibt_Add.BackColor = System.Drawing.Color.Transparent;
            this.uibt_Add.Font = new System.Drawing.Font("宋体", 9F);
            this.uibt_Add.Image = ((System.Drawing.Image)(resources.GetObject("uibt_Add.Image")));
            this.uibt_Add.Location = new System.Drawing.Point(704, 40);
            this.uibt_Add.Name = "uibt_Add";
            this.uibt_Add.ShowFocusRectangle = false;
            this.uibt_Add.Size = new System.Drawing.Size(84, 24);
            this.uibt_Add.TabIndex = 439;
            this.uibt_Add.Text = "添 加(&A)";
            this.uibt_Add.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.uibt_Add.Click += new System.EventHandler(this.uibt_Add_Click);
            // 
            // uibt_ClearContent
            // 
            this.uibt_ClearContent.BackColor = System.Drawing.Color.Transparent;
            this.uibt_ClearContent.Font = new System.Drawing.Font("宋体", 9F);
            this.uibt_ClearContent.Image = ((System.Drawing.Image)(resources.GetObject("uibt_ClearContent.Image")));
            this.uibt_ClearContent.Location = new System.Drawing.Point(704, 72);
            this.uibt_ClearContent.Name = "uibt_ClearContent";
            this.uibt_ClearContent.ShowFocusRectangle = false;
            this.uibt_ClearContent.Size = new System.Drawing.Size(84, 24);
            this.uibt_ClearContent.TabIndex = 443;
            this.uibt_ClearContent.Text = "删 除(&D)";
            this.uibt_ClearContent.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.uibt_ClearContent.Click += new System.EventHandler(this.uibt_ClearContent_Click);
            // 
            // uitp_SmsRecord
            // 
            this.uitp_SmsRecord.Controls.Add(this.gridEX2);
            this.uitp_SmsRecord.Controls.Add(this.uiGroupBox5);
            this.uitp_SmsRecord.Controls.Add(this.uiGroupBox4);
            this.uitp_SmsRecord.Location = new System.Drawing.Point(23, 1);
            this.uitp_SmsRecord.Name = "uitp_SmsRecord";
            this.uitp_SmsRecord.Size = new System.Drawing.Size(796, 492);
            this.uitp_SmsRecord.TabIndex = 2;
            this.uitp_SmsRecord.Text = "收发记录";
            // 
            // gridEX2
            // 
            this.gridEX2.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEX2_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"号码\"><Caption>" +
                "号码</Caption><DataMember>号码</DataMember><Key>号码</Key><MaxLines>8</MaxLines><Position" +
                ">0</Position><Width>84</Width></Column0><Column1 ID=\"姓名\"><Caption>姓名</Caption><DataM" +
                "ember>姓名</DataMember><Key>姓名</Key><MaxLines>8</MaxLines><Position>1</Position><Wid" +
                "th>48</Width></Column1><Column2 ID=\"内容\"><Caption>内容</Caption><DataMember>内容</DataMe" +
                "mber><Key>内容</Key><MaxLines>10</MaxLines><Position>2</Position><Width>460</Width><" +
                "WordWrap>True</WordWrap></Column2><Column3 ID=\"结果\"><Caption>结果</Caption><DataMembe" +
                "r>结果</DataMember><Key>结果</Key><MaxLines>2</MaxLines><Position>3</Position><Width>129<" +
                "/Width><WordWrap>True</WordWrap></Column3><Column4 ID=\"时间\"><Caption>时间</Caption><Dat" +
                "aMember>时间</DataMember><Key>时间</Key><Position>4</Position><Width>125</Width></Column4><" +
                "Column5 ID=\"类别\"><Caption>类别</Caption><DataMember>类别</DataMember><HideWhenGrouped>True</" +
                "HideWhenGrouped><Key>类别</Key><Position>5</Position><Visible>False</Visible></Column5>" +
                "</Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColI" +
                "ndex>5</ColIndex></Group0></Groups><SortKeys Collection=\"true\"><SortKey0 ID=\"SortK" +
                "ey0\"><ColIndex>4</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys" +
                "></RootTable></GridEXLayoutData>";
            this.gridEX2.DesignTimeLayout = gridEX2_DesignTimeLayout;
            this.gridEX2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX2.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            this.gridEX2.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX2.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX2.Location = new System.Drawing.Point(0, 40);
            this.gridEX2.Name = "gridEX2";
            this.gridEX2.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridEX2.Size = new System.Drawing.Size(796, 404);
            this.gridEX2.TabIndex = 449;
            this.gridEX2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox5.Controls.Add(this.btn_ResSend);
            this.uiGroupBox5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox5.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox5.Location = new System.Drawing.Point(0, 444);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(796, 48);
            this.uiGroupBox5.TabIndex = 457;
            this.uiGroupBox5.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btn_ResSend
            // 
            this.btn_ResSend.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_ResSend.Location = new System.Drawing.Point(568, 8);
            this.btn_ResSend.Name = "btn_ResSend";
            this.btn_ResSend.ShowFocusRectangle = false;
            this.btn_ResSend.Size = new System.Drawing.Size(88, 24);
            this.btn_ResSend.TabIndex = 453;
            this.btn_ResSend.Text = "重新发送";
            this.btn_ResSend.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_ResSend.Click += new System.EventHandler(this.btn_ResSend_Click);
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox4.Controls.Add(this.cb_Type);
            this.uiGroupBox4.Controls.Add(this.dt_To);
            this.uiGroupBox4.Controls.Add(this.dt_From);
            this.uiGroupBox4.Controls.Add(this.label5);
            this.uiGroupBox4.Controls.Add(this.chb_Date);
            this.uiGroupBox4.Controls.Add(this.btn_Find);
            this.uiGroupBox4.Controls.Add(this.label7);
            this.uiGroupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox4.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox4.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(796, 40);
            this.uiGroupBox4.TabIndex = 456;
            this.uiGroupBox4.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // cb_Type
            // 
            this.cb_Type.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            UIComboBoxItem1.FormatStyle.Alpha = 0;
            UIComboBoxItem1.Text = "发送失败";
            UIComboBoxItem2.FormatStyle.Alpha = 0;
            UIComboBoxItem2.Text = "发送成功";
            UIComboBoxItem3.FormatStyle.Alpha = 0;
            UIComboBoxItem3.Text = "所有";
            this.cb_Type.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            UIComboBoxItem1,
            UIComboBoxItem2,
            UIComboBoxItem3});
            this.cb_Type.Location = new System.Drawing.Point(448, 8);
            this.cb_Type.Name = "cb_Type";
            this.cb_Type.SelectedIndex = 0;
            this.cb_Type.Size = new System.Drawing.Size(88, 21);
            this.cb_Type.TabIndex = 456;
            this.cb_Type.Text = "发送失败";
            this.cb_Type.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // dt_To
            // 
            this.dt_To.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_To.Location = new System.Drawing.Point(272, 8);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new System.Drawing.Size(112, 21);
            this.dt_To.TabIndex = 452;
            this.dt_To.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // dt_From
            // 
            this.dt_From.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_From.Location = new System.Drawing.Point(128, 8);
            this.dt_From.Name = "dt_From";
            this.dt_From.Size = new System.Drawing.Size(112, 21);
            this.dt_From.TabIndex = 451;
            this.dt_From.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(232, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 24);
            this.label5.TabIndex = 454;
            this.label5.Text = "到：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chb_Date
            // 
            this.chb_Date.BackColor = System.Drawing.Color.Transparent;
            this.chb_Date.Checked = true;
            this.chb_Date.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_Date.Location = new System.Drawing.Point(56, 8);
            this.chb_Date.Name = "chb_Date";
            this.chb_Date.Size = new System.Drawing.Size(80, 23);
            this.chb_Date.TabIndex = 450;
            this.chb_Date.Text = "日期从：";
            this.chb_Date.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // btn_Find
            // 
            this.btn_Find.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Find.Location = new System.Drawing.Point(592, 8);
            this.btn_Find.Name = "btn_Find";
            this.btn_Find.ShowFocusRectangle = false;
            this.btn_Find.Size = new System.Drawing.Size(88, 24);
            this.btn_Find.TabIndex = 453;
            this.btn_Find.Text = "查 询(&F)";
            this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(400, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 24);
            this.label7.TabIndex = 457;
            this.label7.Text = "状态：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager1;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 492);
            this.LeftRebar1.TabIndex = 17;
            // 
            // uiCommandManager1
            // 
            this.uiCommandManager1.BottomRebar = this.BottomRebar1;
            this.uiCommandManager1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdSendSms});
            this.uiCommandManager1.ContainerControl = this;
            this.uiCommandManager1.Id = new System.Guid("53c2f524-15ce-4051-a6a2-87ea4cb874e2");
            this.uiCommandManager1.LeftRebar = this.LeftRebar1;
            this.uiCommandManager1.RightRebar = this.RightRebar1;
            this.uiCommandManager1.TopRebar = this.TopRebar1;
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager1;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 492);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(796, 0);
            this.BottomRebar1.TabIndex = 16;
            // 
            // cmdSendSms
            // 
            this.cmdSendSms.Key = "cmdSendSms";
            this.cmdSendSms.Name = "cmdSendSms";
            this.cmdSendSms.Text = "发送短信";
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager1;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(796, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 492);
            this.RightRebar1.TabIndex = 18;
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager1;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(796, 0);
            this.TopRebar1.TabIndex = 15;
            // 
            // cmdSendSms1
            // 
            this.cmdSendSms1.Key = "cmdSendSms";
            this.cmdSendSms1.Name = "cmdSendSms1";
            // 
            // dataset11
            // 
            this.dataset11.DataSetName = "Dataset1";
            this.dataset11.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 30000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // fmSmsManage
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(820, 494);
            this.Controls.Add(this.uiTab1);
            this.Name = "fmSmsManage";
            this.Text = "短信管理";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.fmSmsManage_Closing);
            this.Load += new System.EventHandler(this.fmSmsManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiTab1)).EndInit();
            this.uiTab1.ResumeLayout(false);
            this.uitp_Sms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXSmsResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXSms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.uitp_SmsRecord.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox5)).EndInit();
            this.uiGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).EndInit();
            this.uiGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1.EditContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset11)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region 窗体开启事件
		private void fmSmsManage_Load(object sender, System.EventArgs e)
		{
            // Both tables must get their columns before any addToSmsTable call, because setting a
            // row value by a column name the table lacks throws.
            this.initSmsTable();
            this.initSmsResultTable();
            // The same member table is searched again in mcc_Number_TextChanged to fill in the
            // name.
            this.mcc_Number.DataSource=csBasicConfig.dtMemberInfor;
            this.dt_From.Value = System.DateTime.Now;
            this.dt_To.Value = System.DateTime.Now;
            // Overrides the enabled state set in InitializeComponent with the value of
            // ml.bAutoReceiveSms.
            this.timer2.Enabled = ml.bAutoReceiveSms;
            this.user = ml.getBasicSettingValue("SmsUserName");
            this.pass = ml.getBasicSettingValue("SmsPassword");
		}
		#endregion
        #region 增加短信发送条目
        /// <summary>
        /// Returns -2 for a rejected number and 1 otherwise; when the trimmed content is empty no
        /// row is added but 1 is still returned, so uibt_Add_Click checks the content length
        /// itself.
        /// </summary>
        public int addToSmsTable(string strName, string strNumber, string strSmsContent)
        {
            string strSMSContent = strSmsContent.Trim();
            this.uiTab1.SelectedTab = uitp_Sms;
            // Accepts exactly 11 characters starting with "1"; a 10- or 12-character entry, or one
            // starting with "0", returns -2 before any row is created.
            if(strNumber.Length!=11)
                return -2;
            else
                if(strNumber.Substring(0,1)!="1")
                return -2;
            System.Data.DataRow newRow = this.dtSmsTable.NewRow();
            // The trailing ";" is what uibt_Send_Click counts: splitting "1xxxxxxxxxx;" on ';'
            // gives 2 pieces, so 1 message.
            newRow["号码"] = strNumber + ";";
            newRow["姓名"] = strName;
            newRow["内容"] = strSMSContent;
            // When a suffix is set it is appended inside 【】, e.g. "Hi" with suffix "Shop" becomes
            // "Hi【Shop】"; tb_Content_TextChanged counts these two brackets as the +2.
            if(ml.sSmsSub.Length>0)
                newRow["内容"]=newRow["内容"]+"【"+ml.sSmsSub+"】";
            // The length check runs after the suffix is added, but the suffix is appended to an
            // empty value too, so with a suffix set even empty content produces a row.
            if(newRow["内容"].ToString().Length>0)
                this.dtSmsTable.Rows.Add(newRow);
            this.dtSmsTable.AcceptChanges();
            return 1;
        }

        /// <summary>
        /// Used to re-queue logged rows: it accepts any number longer than 10 characters that
        /// starts with "1", and it stores the number as given, without adding ";".
        /// </summary>
        public int addToSmsTable(string strName, string strNumber, string strSmsContent,bool bGroup)
        {
            string strSMSContent = strSmsContent.Trim();
            this.uiTab1.SelectedTab = uitp_Sms;
            // A number saved by the first overload ends in ";" and is 12 characters long, so the
            // exact-11 check there would reject it, while this check lets it through.
            if(strNumber.Length<=10)
                return -2;
            else
                if(strNumber.Substring(0,1)!="1")
                return -2;
            System.Data.DataRow newRow = this.dtSmsTable.NewRow();
            newRow["号码"] = strNumber ;
            newRow["姓名"] = strName;
            newRow["内容"] = strSMSContent;
            if(ml.sSmsSub.Length>0)
                newRow["内容"]=newRow["内容"]+"【"+ml.sSmsSub+"】";
            if(newRow["内容"].ToString().Length>0)
                this.dtSmsTable.Rows.Add(newRow);
            this.dtSmsTable.AcceptChanges();
            return 1;
        }
        #endregion
        #region 初始化短信信息表
        private void initSmsTable()
        {
            System.Data.DataColumn dc;
            string[] colName = { "号码", "姓名", "内容" };
            for (int i = 0; i < colName.Length; i++)
            {
                dc = new System.Data.DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = colName[i];
                this.dtSmsTable.Columns.Add(dc);
            }
            gridEXSms.DataSource = this.dtSmsTable;
        }
        #endregion
        #region 初始化发送短信后的结果信息表
        private void initSmsResultTable()
        {
            System.Data.DataColumn dc;
            string[] colName = { "号码", "姓名", "内容", "结果" };
            for (int i = 0; i < colName.Length; i++)
            {
                dc = new System.Data.DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = colName[i];
                this.dtSmsResultTable.Columns.Add(dc);
            }
            gridEXSmsResult.DataSource = this.dtSmsResultTable;
        }
        #endregion

        #region 单引号转义
        /// <summary>
        /// Doubles single quotes so that a value can sit inside a '...' literal in both
        /// DataTable.Select filters and the SQL text built below; null becomes "".
        /// </summary>
        private static string toSqlText(string s)
        {
            if (s == null)
                return "";
            return s.Replace("'", "''");
        }
        #endregion

        #region 通讯录号码选择框改变事件（自动检索顾客姓名）
        private void mcc_Number_TextChanged(object sender, System.EventArgs e)
        {
            // Value holds the 顾客编号 of the chosen entry (ValueMember), so the name is found by
            // searching for that key; typed text that matches no entry gives a null Value and an
            // empty name.
            if (this.mcc_Number.Value != null)
            {
                DataRow[] rows = csBasicConfig.dtMemberInfor.Select("顾客编号='" + toSqlText(mcc_Number.Value.ToString()) + "'");
                if (rows.Length > 0)
                    this.tb_Name.Text = rows[0]["顾客姓名"].ToString();
                else
                    this.tb_Name.Text = "";
            }
            else
                this.tb_Name.Text = "";
        }
        #endregion
        #region 短信添加按钮
        private void uibt_Add_Click(object sender, System.EventArgs e)
        {
            // A negative return means the number was rejected; otherwise an empty text box is
            // reported here, since addToSmsTable signals nothing for that case.
            if (this.addToSmsTable(this.tb_Name.Text, this.mcc_Number.Text, this.tb_Content.Text) < 0)
            {
                MyMessageBox mmbox = new MyMessageBox("号码格式不对，请重新输入！");
                mmbox.ShowDialog();
                this.mcc_Number.Focus();
                this.mcc_Number.SelectAll();
            }
            else if (this.tb_Content.Text.Length < 1)
            {
                MyMessageBox mmbox = new MyMessageBox("请输入要发送短信的内容！");
                mmbox.ShowDialog();
                this.tb_Content.Focus();
            }
        }

        #endregion

        #region 内容删除按钮
        private void uibt_ClearContent_Click(object sender, System.EventArgs e)
        {
            this.tb_Content.Text = "";
        }
        #endregion
        #region 短信发送按钮
        private void uibt_Send_Click(object sender, System.EventArgs e)
        {
            // Sending requires the character at index 14 of csBasicConfig.strUserPower to be "1".
            if (csBasicConfig.strUserPower.Substring(14, 1) == "1")
            {
                int left = 0; //计数有余额的短信数目
                int hashSend = 0; //计数已发送的短信数目
                // Only supplier values 0, 1 and 2 set left; any other value leaves it at 0, so a
                // non-empty queue fails the balance check below.
                if (ml.iSmsSupplier == 0)
                {
                    WZSms818 wzsms = new WZSms818(user, pass);
                    left = wzsms.GetLeft();
                }
                if (ml.iSmsSupplier == 1)
                {
                    Sms01 sms1 = new Sms01(user, pass);
                    left = sms1.GetLeft();
                }
                if (ml.iSmsSupplier == 2)
                {
                    Sms02 sms2 = new Sms02(user, pass);
                    left = sms2.GetLeft();
                }
                for (int i = 0; i < this.dtSmsTable.Rows.Count; i++)
                    hashSend += this.dtSmsTable.Rows[i]["号码"].ToString().Split(';').Length - 1;
                // Nothing is sent unless the whole queue fits: with left = 5 and hashSend = 6, the
                // message box shows both values and the method returns with the queue untouched.
                if (hashSend > left)
                {
                    MyMessageBox ssmbox = new MyMessageBox("余量不足", "账户内短信余量 【" + left.ToString() + "】 不足以发送 【" + hashSend.ToString() + "】 条短信，请检查！");
                    ssmbox.ShowDialog();
                    return;
                }
                else
                {
                    string strSql = null;
                    for (int i = 0; i < this.dtSmsTable.Rows.Count; i++)
                    {
                        System.Data.DataRow newRow = this.dtSmsResultTable.NewRow();
                        // Keeps the result string from the selected supplier's SingleSend; it is
                        // both shown and stored in the 结果 column.
                        string nSend = "";
                        if (ml.iSmsSupplier == 0)
                        {
                            WZSms818 wzsms = new WZSms818(user, pass);
                            nSend = wzsms.SingleSend(this.dtSmsTable.Rows[i]["号码"].ToString(), this.dtSmsTable.Rows[i]["内容"].ToString());
                        }
                        if (ml.iSmsSupplier == 1)
                        {
                            Sms01 sms1 = new Sms01(user, pass);
                            nSend = sms1.SingleSend(this.dtSmsTable.Rows[i]["号码"].ToString(), this.dtSmsTable.Rows[i]["内容"].ToString());
                        }
                        if (ml.iSmsSupplier == 2)
                        {
                            Sms02 sms1 = new Sms02(user, pass);
                            nSend = sms1.SingleSend(this.dtSmsTable.Rows[i]["号码"].ToString(), this.dtSmsTable.Rows[i]["内容"].ToString());
                        }
                        newRow["号码"] = this.dtSmsTable.Rows[i]["号码"].ToString();
                        newRow["内容"] = this.dtSmsTable.Rows[i]["内容"].ToString();
                        newRow["姓名"] = this.dtSmsTable.Rows[i]["姓名"].ToString();
                        newRow["结果"] = nSend;
                        // The row is saved with the current time and the category "手工发送"; every
                        // text value passes through toSqlText first.
                        strSql = " INSERT INTO SendSms ( 号码, 姓名, 内容, 时间, 结果, 类别 ) VALUES ( '";
                        strSql = strSql + toSqlText(this.dtSmsTable.Rows[i]["号码"].ToString()) + "','";
                        strSql = strSql + toSqlText(this.dtSmsTable.Rows[i]["姓名"].ToString()) + "','";
                        strSql = strSql + toSqlText(this.dtSmsTable.Rows[i]["内容"].ToString()) + "','";
                        strSql = strSql + System.DateTime.Now.ToString() + "','";
                        strSql = strSql + toSqlText(nSend) + "','";
                        strSql = strSql + "手工发送')";
                        // The row is added to the results grid only when the insert returns a
                        // value above -2; the message has already been sent by then either way.
                        if (this.dBo.ExecSQLNonQuery(strSql) > -2)
                        {
                            // Inserting at index 0 keeps the most recent send at the top of the
                            // results grid.
                            this.dtSmsResultTable.Rows.InsertAt(newRow, 0);

                        }
                        // Pauses 100 ms after each message; the loop runs on the UI thread, so the
                        // form stays unresponsive until all rows are done.
                        System.Threading.Thread.Sleep(100);

                    }
                    // The queue is emptied after the loop whatever each result was; failed rows
                    // can be re-queued from the log tab.
                    this.dtSmsTable.Rows.Clear();
                }
            }
            else
            {
                MyMessageBox smbox = new MyMessageBox("权限提醒", "没有发送短信的权限");
                smbox.ShowDialog();
            }

        }

        #endregion

        #region 发送队列删除
        private void uibt_Delete_Click(object sender, System.EventArgs e)
        {
            int nRow = 0;
            for(int i=0;i<gridEXSms.SelectedItems.Count ;i++)
            {
                // The grid row's RowIndex is used directly as a position in dtSmsTable; rows with
                // a negative index are skipped.
                nRow = gridEXSms.SelectedItems[i].GetRow().RowIndex;
                if(nRow>=0)
                    this.dtSmsTable.Rows.RemoveAt(nRow);
            }
        }
        #endregion
        #region 发送队列清空
        private void uibt_ClearList_Click(object sender, System.EventArgs e)
        {
            this.dtSmsTable.Rows.Clear();
        }
        #endregion
        #region 查找短信记录
        private void btn_Find_Click(object sender, System.EventArgs e)
        {
            // The range covers whole days: From starts at 00:00:00 and To ends at 23:59:59, so
            // choosing the same date for both returns that whole day.
            string strTime = "00:00:00";
            strTime = this.dt_From.Value.ToString("yyyy-MM-dd") + " " + strTime;
            string strTime2 = "23:59:59";
            strTime2 = this.dt_To.Value.ToString("yyyy-MM-dd") + " " + strTime2;
            // "1=1" lets every optional condition below start with " and ".
            string strSql = "Select * From SendSms Where 1=1";
            if (this.chb_Date.Checked)
            {
                // Dates are written as #-delimited literals in yyyy-MM-dd HH:mm:ss form and are
                // applied only when chb_Date is checked.
                strSql = strSql + " and 时间 >= #";
                strSql = strSql + strTime + "# and 时间 <= #";
                strSql = strSql + strTime2 + "#";
            }
            if(this.cb_Type.Text!="所有")
                if(this.cb_Type.Text=="发送成功")
                strSql=strSql+" and 结果 = '发送成功'";
            // "发送失败" matches every row whose 结果 differs from "发送成功", so any other text a supplier
            // returned counts as a failure; "所有" adds no condition.
            if (this.cb_Type.Text != "所有")
                if (this.cb_Type.Text == "发送失败")
                    strSql = strSql + " and 结果 <> '发送成功'";
            gridEX2.DataSource = this.dBo.ExecSQLQuery(strSql);
        }
        #endregion
        private void tb_Content_TextChanged(object sender, System.EventArgs e)
        {
            // Matches the stored length: 60 typed characters with a 4-character suffix gives 60 +
            // 4 + 2 = 66 here, the 2 being the 【】 brackets.
            int iLen=tb_Content.Text.Length;
            if(ml.sSmsSub.Length>0)
                iLen=iLen+ml.sSmsSub.Length+2;
            this.lb_SmsLength.Text="字数总计："+iLen.ToString()+"个字符";
        }
        #region 短信自动收取
        private void timer2_Tick(object sender, System.EventArgs e)
        {
        }
        #endregion
        #region 窗体关闭事件
        private void fmSmsManage_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion
        #region 短信重发按钮
        private void btn_ResSend_Click(object sender, System.EventArgs e)
        {
            for(int i=0;i<gridEX2.SelectedItems.Count ;i++)
            {
                // Each selected log row is re-queued; the 内容 and 姓名 cells are read without a null
                // check.
                string strContent = gridEX2.SelectedItems[i].GetRow().Cells["内容"].Value.ToString();
                string strSub = "【" + ml.sSmsSub + "】";
                // Strips the 【suffix】 stored with the message, because addToSmsTable appends it
                // again, e.g. "Hi【Shop】" → "Hi" → "Hi【Shop】".
                if (ml.sSmsSub.Length > 0 && strContent.EndsWith(strSub))
                    strContent = strContent.Substring(0, strContent.Length - strSub.Length);
                // Uses the four-argument overload so that stored numbers ending in ";" are
                // accepted; the selection must hold data rows with 内容, 姓名 and 号码 cells.
                this.addToSmsTable(gridEX2.SelectedItems[i].GetRow().Cells["姓名"].Value.ToString(), gridEX2.SelectedItems[i].GetRow().Cells["号码"].Value.ToString(),
                                        strContent, true);
            }
        }
        #endregion
	}
}
