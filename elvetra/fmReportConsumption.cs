/*
 * Builds customer consumption reports on a Windows Forms screen. The Load handler sets a default
 * date range and binds the combos to cached tables. The Make button then builds one SQL query for
 * whichever report radio button is checked, runs it through csDataBaseOperator, reworks some
 * result tables in memory, and hands the DataTable to a Crystal Reports document shown in the
 * viewer. Filter check boxes add optional AND clauses from the card-number control, member and
 * card-class combos and the service-item box, with text values quote-escaped through SqlText.
 * Entering and closing the form are logged as a pair through csMakeLog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using Microsoft.Win32;

namespace elvetra
{
    public class fmReportConsumption : fmBaseForm
	{
        /// <summary>
        /// Report viewer filling the area below the filter panel; each report branch in
        /// btn_Make_Click replaces its ReportSource with a new report document bound to
        /// myDataTable.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer CvInOutReport;
		private Janus.Windows.EditControls.UIRadioButton rb_CardInfor;
		private Janus.Windows.EditControls.UIRadioButton rb_CardConsuptionItem;
		private Janus.Windows.EditControls.UIRadioButton rb_CardConsuptionProduct;
        /// <summary>
        /// Card-number entry control; its CardFlag and CardNumberLength are copied from csMakeLog
        /// in the Load handler, and its CardNumber is the card filter when uicb_Card is checked.
        /// </summary>
        private Vallalia.Common.comCardNumber comCardNumber;
        /// <summary>
        /// Member combo whose ValueMember is 顾客编号 and DisplayMember is 顾客姓名, so reports filtering
        /// on customer id read Value, while the service, product and remaining-times reports read
        /// Text and compare it with the name column.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_MemberInfor;
        /// <summary>
        /// Card-class combo; value and display member are both 类别名称, so its Text is the class name
        /// used in 卡级 filters.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_CardClass;
		private Janus.Windows.EditControls.UICheckBox uicb_CardClass;
		private Janus.Windows.EditControls.UICheckBox uicb_Member;
		private Janus.Windows.EditControls.UICheckBox uicb_Card;
		/// <summary>
		/// 必须的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private Janus.Windows.EditControls.UIButton btn_Close;
        private Janus.Windows.EditControls.UIGroupBox uigroupbox1;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.EditControls.UIRadioButton rb_CardBill;
        private Janus.Windows.EditControls.UIRadioButton rb_NoCardInfor;
        private Janus.Windows.EditControls.UIRadioButton rb_LeftTimes;
        private Janus.Windows.EditControls.UIRadioButton rb_MemberLost;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Day count for the lost-customer report, an Int16 that defaults to 60; its Text is
        /// inserted directly into the DateDiff comparison.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.NumericEditBox nu_LostDays;
        /// <summary>
        /// Read-only; its text is set only by SelectItemRow from the item-selection dialog and
        /// serves as the 名称 filter of the time-card top-up report when uicb_Item is checked.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.EditBox tb_ServiceSelect;
        private Janus.Windows.EditControls.UICheckBox uicb_Item;
        private Janus.Windows.EditControls.UIRadioButton rb_TimesHistory;
        private Janus.Windows.EditControls.UIButton btn_Make;
        
        /// <summary>
        /// Holds the result of the last generated report; every branch reassigns it, so a previous
        /// table is never reused.
        /// </summary>
        private System.Data.DataTable myDataTable = new DataTable();
        private csDataBaseOperator dBo = new csDataBaseOperator();
        /// <summary>
        /// Logs form entry and exit, and supplies string-to-number conversion and the card-number
        /// settings.
        /// </summary>
        private csMakeLog ml = new csMakeLog();
		
        public fmReportConsumption()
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
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmReportConsumption));
            Janus.Windows.GridEX.GridEXLayout mcc_CardClass_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_MemberInfor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.CvInOutReport = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.btn_Close = new Janus.Windows.EditControls.UIButton();
            this.btn_Make = new Janus.Windows.EditControls.UIButton();
            this.uigroupbox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nu_LostDays = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.rb_MemberLost = new Janus.Windows.EditControls.UIRadioButton();
            this.rb_LeftTimes = new Janus.Windows.EditControls.UIRadioButton();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.mcc_CardClass = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.uicb_CardClass = new Janus.Windows.EditControls.UICheckBox();
            this.comCardNumber = new Vallalia.Common.comCardNumber(this.components);
            this.mcc_MemberInfor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.rb_CardConsuptionProduct = new Janus.Windows.EditControls.UIRadioButton();
            this.rb_CardConsuptionItem = new Janus.Windows.EditControls.UIRadioButton();
            this.rb_CardInfor = new Janus.Windows.EditControls.UIRadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.uicb_Card = new Janus.Windows.EditControls.UICheckBox();
            this.uicb_Member = new Janus.Windows.EditControls.UICheckBox();
            this.rb_CardBill = new Janus.Windows.EditControls.UIRadioButton();
            this.rb_NoCardInfor = new Janus.Windows.EditControls.UIRadioButton();
            this.tb_ServiceSelect = new Janus.Windows.GridEX.EditControls.EditBox();
            this.uicb_Item = new Janus.Windows.EditControls.UICheckBox();
            this.rb_TimesHistory = new Janus.Windows.EditControls.UIRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.uigroupbox1)).BeginInit();
            this.uigroupbox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CvInOutReport
            // 
            this.CvInOutReport.ActiveViewIndex = -1;
            this.CvInOutReport.BackColor = System.Drawing.SystemColors.Desktop;
            this.CvInOutReport.DisplayGroupTree = false;
            this.CvInOutReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CvInOutReport.EnableDrillDown = false;
            this.CvInOutReport.Location = new System.Drawing.Point(0, 112);
            this.CvInOutReport.Name = "CvInOutReport";
            this.CvInOutReport.ReportSource = null;
            this.CvInOutReport.ShowTextSearchButton = false;
            this.CvInOutReport.ShowZoomButton = false;
            this.CvInOutReport.Size = new System.Drawing.Size(834, 556);
            this.CvInOutReport.TabIndex = 13;
            this.CvInOutReport.TabStop = false;
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.btn_Close.Image = ((System.Drawing.Image)(resources.GetObject("btn_Close.Image")));
            this.btn_Close.Location = new System.Drawing.Point(736, 87);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.ShowFocusRectangle = false;
            this.btn_Close.Size = new System.Drawing.Size(88, 24);
            this.btn_Close.TabIndex = 7;
            this.btn_Close.Text = "关 闭(&C)";
            this.btn_Close.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Make
            // 
            this.btn_Make.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.btn_Make.Image = ((System.Drawing.Image)(resources.GetObject("btn_Make.Image")));
            this.btn_Make.Location = new System.Drawing.Point(640, 87);
            this.btn_Make.Name = "btn_Make";
            this.btn_Make.ShowFocusRectangle = false;
            this.btn_Make.Size = new System.Drawing.Size(88, 24);
            this.btn_Make.TabIndex = 6;
            this.btn_Make.Text = "生成报表";
            this.btn_Make.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.btn_Make.Click += new System.EventHandler(this.btn_Make_Click);
            // 
            // uigroupbox1
            // 
            this.uigroupbox1.Controls.Add(this.tb_ServiceSelect);
            this.uigroupbox1.Controls.Add(this.uicb_Item);
            this.uigroupbox1.Controls.Add(this.rb_TimesHistory);
            this.uigroupbox1.Controls.Add(this.label4);
            this.uigroupbox1.Controls.Add(this.nu_LostDays);
            this.uigroupbox1.Controls.Add(this.rb_MemberLost);
            this.uigroupbox1.Controls.Add(this.rb_LeftTimes);
            this.uigroupbox1.Controls.Add(this.dt_To);
            this.uigroupbox1.Controls.Add(this.dt_From);
            this.uigroupbox1.Controls.Add(this.mcc_CardClass);
            this.uigroupbox1.Controls.Add(this.uicb_CardClass);
            this.uigroupbox1.Controls.Add(this.comCardNumber);
            this.uigroupbox1.Controls.Add(this.mcc_MemberInfor);
            this.uigroupbox1.Controls.Add(this.rb_CardConsuptionProduct);
            this.uigroupbox1.Controls.Add(this.rb_CardConsuptionItem);
            this.uigroupbox1.Controls.Add(this.rb_CardInfor);
            this.uigroupbox1.Controls.Add(this.btn_Close);
            this.uigroupbox1.Controls.Add(this.btn_Make);
            this.uigroupbox1.Controls.Add(this.label1);
            this.uigroupbox1.Controls.Add(this.label2);
            this.uigroupbox1.Controls.Add(this.uicb_Card);
            this.uigroupbox1.Controls.Add(this.uicb_Member);
            this.uigroupbox1.Controls.Add(this.rb_CardBill);
            this.uigroupbox1.Controls.Add(this.rb_NoCardInfor);
            this.uigroupbox1.Controls.Add(this.label3);
            this.uigroupbox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uigroupbox1.Location = new System.Drawing.Point(0, 0);
            this.uigroupbox1.Name = "uigroupbox1";
            this.uigroupbox1.Size = new System.Drawing.Size(834, 112);
            this.uigroupbox1.TabIndex = 0;
            this.uigroupbox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(376, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 17);
            this.label4.TabIndex = 481;
            this.label4.Text = "天没有来消费";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(264, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 17);
            this.label3.TabIndex = 480;
            this.label3.Text = "选择天数：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nu_LostDays
            // 
            this.nu_LostDays.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.nu_LostDays.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.nu_LostDays.DecimalDigits = 0;
            this.nu_LostDays.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.IntegralPart;
            this.nu_LostDays.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nu_LostDays.Location = new System.Drawing.Point(328, 62);
            this.nu_LostDays.Name = "nu_LostDays";
            this.nu_LostDays.Size = new System.Drawing.Size(40, 21);
            this.nu_LostDays.TabIndex = 479;
            this.nu_LostDays.Text = "60";
            this.nu_LostDays.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nu_LostDays.Value = ((short)(60));
            this.nu_LostDays.ValueType = Janus.Windows.GridEX.NumericEditValueType.Int16;
            this.nu_LostDays.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // rb_MemberLost
            // 
            this.rb_MemberLost.Location = new System.Drawing.Point(472, 60);
            this.rb_MemberLost.Name = "rb_MemberLost";
            this.rb_MemberLost.Size = new System.Drawing.Size(136, 24);
            this.rb_MemberLost.TabIndex = 478;
            this.rb_MemberLost.Text = "顾客流失情况明细表";
            this.rb_MemberLost.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // rb_LeftTimes
            // 
            this.rb_LeftTimes.Location = new System.Drawing.Point(144, 87);
            this.rb_LeftTimes.Name = "rb_LeftTimes";
            this.rb_LeftTimes.Size = new System.Drawing.Size(112, 24);
            this.rb_LeftTimes.TabIndex = 477;
            this.rb_LeftTimes.Text = "次卡余次汇总表";
            this.rb_LeftTimes.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // dt_To
            // 
            this.dt_To.BindableValue = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
            this.dt_To.CustomFormat = "yyyy年M月d HH:mm:ss";
            this.dt_To.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Time;
            this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_To.Location = new System.Drawing.Point(48, 40);
            this.dt_To.Name = "dt_To";
            this.dt_To.ShowUpDown = true;
            this.dt_To.Size = new System.Drawing.Size(208, 21);
            this.dt_To.TabIndex = 472;
            this.dt_To.Value = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // dt_From
            // 
            this.dt_From.BindableValue = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
            this.dt_From.CustomFormat = "yyyy年M月d HH:mm:ss";
            this.dt_From.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Time;
            this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_From.Location = new System.Drawing.Point(48, 12);
            this.dt_From.Name = "dt_From";
            this.dt_From.ShowUpDown = true;
            this.dt_From.Size = new System.Drawing.Size(208, 21);
            this.dt_From.TabIndex = 469;
            this.dt_From.Value = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // mcc_CardClass
            // 
            this.mcc_CardClass.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_CardClass.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_CardClass.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcc_CardClass_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"类别编号\"><Cap" +
                "tion>类别编号</Caption><DataMember>类别编号</DataMember><Key>类别编号</Key><Position>0" +
                "</Position></Column0><Column1 ID=\"类别名称\"><Caption>类别名称</Caption><DataMember>类别名称<" +
                "/DataMember><Key>类别名称</Key><Position>1</Position></Column1></Columns><GroupCondition" +
                " ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit" +
                "><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVis" +
                "ible><HideSelection>Highlight</HideSelection><DisplayMember>类别名称</DisplayMember><ValueMem" +
                "ber>类别名称</ValueMember></GridEXLayoutData>";
            this.mcc_CardClass.DesignTimeLayout = mcc_CardClass_DesignTimeLayout;
            this.mcc_CardClass.DisplayMember = "类别名称";
            this.mcc_CardClass.Location = new System.Drawing.Point(704, 12);
            this.mcc_CardClass.Name = "mcc_CardClass";
            this.mcc_CardClass.Size = new System.Drawing.Size(104, 21);
            this.mcc_CardClass.TabIndex = 466;
            this.mcc_CardClass.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_CardClass.ValueMember = "类别名称";
            this.mcc_CardClass.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uicb_CardClass
            // 
            this.uicb_CardClass.Location = new System.Drawing.Point(640, 14);
            this.uicb_CardClass.Name = "uicb_CardClass";
            this.uicb_CardClass.Size = new System.Drawing.Size(80, 23);
            this.uicb_CardClass.TabIndex = 465;
            this.uicb_CardClass.Text = "卡 级：";
            this.uicb_CardClass.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // comCardNumber
            // 
            this.comCardNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.comCardNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.comCardNumber.CardFlag = 0;
            this.comCardNumber.CardNumber = "";
            this.comCardNumber.CardNumberLength = 0;
            this.comCardNumber.Location = new System.Drawing.Point(344, 12);
            this.comCardNumber.Name = "comCardNumber";
            this.comCardNumber.Size = new System.Drawing.Size(88, 21);
            this.comCardNumber.TabIndex = 464;
            this.comCardNumber.Text = "comCardNumber1";
            this.comCardNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.comCardNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // mcc_MemberInfor
            // 
            this.mcc_MemberInfor.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_MemberInfor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_MemberInfor_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"顾客编号\"><Cap" +
                "tion>顾客编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringVal" +
                "ue><EmptyStringValue /><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position>0" +
                "</Position></Column0><Column1 ID=\"顾客姓名\"><Caption>顾客姓名</Caption><DataMember>顾客姓名<" +
                "/DataMember><Key>顾客姓名</Key><Position>1</Position></Column1></Columns><GroupCondition" +
                " ID=\"\" /><PreviewRow>True</PreviewRow></RootTable><WatermarkImage /><ControlStyle />" +
                "<AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVis" +
                "ible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>顾客姓名" +
                "</DisplayMember><ValueMember>顾客编号</ValueMember></GridEXLayoutData>";
            this.mcc_MemberInfor.DesignTimeLayout = mcc_MemberInfor_DesignTimeLayout;
            this.mcc_MemberInfor.DisplayMember = "顾客姓名";
            this.mcc_MemberInfor.Location = new System.Drawing.Point(544, 12);
            this.mcc_MemberInfor.Name = "mcc_MemberInfor";
            this.mcc_MemberInfor.Size = new System.Drawing.Size(88, 21);
            this.mcc_MemberInfor.TabIndex = 463;
            this.mcc_MemberInfor.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_MemberInfor.ValueMember = "顾客编号";
            this.mcc_MemberInfor.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // rb_CardConsuptionProduct
            // 
            this.rb_CardConsuptionProduct.Location = new System.Drawing.Point(520, 40);
            this.rb_CardConsuptionProduct.Name = "rb_CardConsuptionProduct";
            this.rb_CardConsuptionProduct.Size = new System.Drawing.Size(120, 24);
            this.rb_CardConsuptionProduct.TabIndex = 12;
            this.rb_CardConsuptionProduct.Text = "卡消费产品明细表";
            this.rb_CardConsuptionProduct.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // rb_CardConsuptionItem
            // 
            this.rb_CardConsuptionItem.Location = new System.Drawing.Point(376, 40);
            this.rb_CardConsuptionItem.Name = "rb_CardConsuptionItem";
            this.rb_CardConsuptionItem.Size = new System.Drawing.Size(128, 24);
            this.rb_CardConsuptionItem.TabIndex = 11;
            this.rb_CardConsuptionItem.Text = "卡消费服务明细表";
            this.rb_CardConsuptionItem.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // rb_CardInfor
            // 
            this.rb_CardInfor.Checked = true;
            this.rb_CardInfor.Location = new System.Drawing.Point(264, 40);
            this.rb_CardInfor.Name = "rb_CardInfor";
            this.rb_CardInfor.Size = new System.Drawing.Size(96, 24);
            this.rb_CardInfor.TabIndex = 10;
            this.rb_CardInfor.Text = "顾客卡明细表";
            this.rb_CardInfor.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 17);
            this.label1.TabIndex = 470;
            this.label1.Text = "日期从：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 17);
            this.label2.TabIndex = 471;
            this.label2.Text = "到：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uicb_Card
            // 
            this.uicb_Card.Location = new System.Drawing.Point(264, 14);
            this.uicb_Card.Name = "uicb_Card";
            this.uicb_Card.Size = new System.Drawing.Size(88, 23);
            this.uicb_Card.TabIndex = 468;
            this.uicb_Card.Text = "刷卡查询：";
            this.uicb_Card.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // uicb_Member
            // 
            this.uicb_Member.Location = new System.Drawing.Point(464, 14);
            this.uicb_Member.Name = "uicb_Member";
            this.uicb_Member.Size = new System.Drawing.Size(88, 23);
            this.uicb_Member.TabIndex = 467;
            this.uicb_Member.Text = "选择顾客：";
            this.uicb_Member.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // rb_CardBill
            // 
            this.rb_CardBill.Location = new System.Drawing.Point(640, 40);
            this.rb_CardBill.Name = "rb_CardBill";
            this.rb_CardBill.Size = new System.Drawing.Size(128, 24);
            this.rb_CardBill.TabIndex = 473;
            this.rb_CardBill.Text = "顾客业务单明细表";
            this.rb_CardBill.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // rb_NoCardInfor
            // 
            this.rb_NoCardInfor.Location = new System.Drawing.Point(640, 60);
            this.rb_NoCardInfor.Name = "rb_NoCardInfor";
            this.rb_NoCardInfor.Size = new System.Drawing.Size(112, 24);
            this.rb_NoCardInfor.TabIndex = 476;
            this.rb_NoCardInfor.Text = "无卡顾客明细表";
            this.rb_NoCardInfor.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // tb_ServiceSelect
            // 
            this.tb_ServiceSelect.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_ServiceSelect.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_ServiceSelect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tb_ServiceSelect.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
            this.tb_ServiceSelect.Location = new System.Drawing.Point(352, 89);
            this.tb_ServiceSelect.MaxLength = 30;
            this.tb_ServiceSelect.Name = "tb_ServiceSelect";
            this.tb_ServiceSelect.ReadOnly = true;
            this.tb_ServiceSelect.Size = new System.Drawing.Size(107, 21);
            this.tb_ServiceSelect.TabIndex = 490;
            this.tb_ServiceSelect.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_ServiceSelect.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.tb_ServiceSelect.Click += new System.EventHandler(this.tb_ServiceSelect_Click);
            // 
            // uicb_Item
            // 
            this.uicb_Item.Location = new System.Drawing.Point(272, 88);
            this.uicb_Item.Name = "uicb_Item";
            this.uicb_Item.Size = new System.Drawing.Size(88, 23);
            this.uicb_Item.TabIndex = 491;
            this.uicb_Item.Text = "项目选择：";
            this.uicb_Item.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // rb_TimesHistory
            // 
            this.rb_TimesHistory.Location = new System.Drawing.Point(472, 87);
            this.rb_TimesHistory.Name = "rb_TimesHistory";
            this.rb_TimesHistory.Size = new System.Drawing.Size(112, 24);
            this.rb_TimesHistory.TabIndex = 489;
            this.rb_TimesHistory.Text = "次卡充值明细表";
            this.rb_TimesHistory.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // fmReportConsumption
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(834, 668);
            this.Controls.Add(this.CvInOutReport);
            this.Controls.Add(this.uigroupbox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fmReportConsumption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "顾客消费报表";
            this.Load += new System.EventHandler(this.fmReportConsumption_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uigroupbox1)).EndInit();
            this.uigroupbox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        #region 

        /// <summary>
        /// Logs the exit before closing, matching the userEnter call in the Load handler.
        /// </summary>
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            ml.userOut(csBasicConfig.fmReportConsumption_Text);
            this.Close();
        }

        /// <summary>
        /// Each region below runs only when its radio button is checked: it builds one query
        /// string, appends optional filters from the checked filter boxes, executes the query and
        /// binds the resulting table to a fresh report in the viewer; if no branch matches, the
        /// viewer keeps its current report.
        /// </summary>
        private void btn_Make_Click(object sender, System.EventArgs e)
        {
            int iCount;
            string strSQLCommand = null;

            #region"卡信息明细表"
            // The card detail report ignores the date range; its two correlated subqueries give
            // each card its summed top-ups (rows whose 类别 is '充值') and its summed card payments
            // from receipts.
            if (this.rb_CardInfor.Checked)
            {
                strSQLCommand = " SELECT  卡号, 办卡日期, 顾客编号, 顾客姓名, 卡级, 金额 AS 初始金额, 余额, ";
                strSQLCommand += " (SELECT SUM(存入金额) FROM consumptioncardfill WHERE 类别='充值' And consumptioncardfill.卡号 = ConsumptionCardInfor.卡号) as 累计充值金额, ";
                strSQLCommand += " (SELECT SUM(会员卡) FROM REceiptbill WHERE REceiptbill.卡号 = ConsumptionCardInfor.卡号) as 累计消费金额";
                // "Where 1 = 1" lets every optional filter below begin with " And", whichever
                // filters are enabled.
                strSQLCommand += " FROM ConsumptionCardInfor Where 1 = 1";

                if (this.uicb_Member.Checked == true)
                {
                    strSQLCommand += " And 顾客编号 = '";
                    // Filters on customer id through the combo's Value; Convert.ToString turns a
                    // null Value into an empty string.
                    strSQLCommand = strSQLCommand + SqlText(Convert.ToString(this.mcc_MemberInfor.Value)) + "'";
                }
                if (this.uicb_Card.Checked == true)
                {
                    strSQLCommand += " And 卡号 = '";
                    strSQLCommand = strSQLCommand + SqlText(this.comCardNumber.CardNumber) + "'";
                }
                if (this.uicb_CardClass.Checked == true)
                {
                    strSQLCommand += " And 卡级 = '";
                    strSQLCommand = strSQLCommand + SqlText(this.mcc_CardClass.Text) + "'";
                }

                strSQLCommand += " Order by 卡号";
                this.myDataTable = this.dBo.ExecSQLQuery(strSQLCommand);
                elvetra.Rpt.RptCardInforDetail report = new elvetra.Rpt.RptCardInforDetail();
                report.SetDataSource(this.myDataTable);
                this.CvInOutReport.ReportSource = report;

            }
            #endregion

            #region"顾客单据明细表"
            if (this.rb_CardBill.Checked)
            {
                // The # characters delimit date literals in the database's SQL. Both ends are
                // inclusive, and the to-date set in Load ends at 23:59:59, so the last day is
                // covered in full.
                strSQLCommand = "SELECT * FROM ReceiptBill WHERE 日期 >= #";
                strSQLCommand += this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #";
                strSQLCommand += this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";

                if (this.uicb_Member.Checked == true)
                {
                    strSQLCommand += " And 顾客编号 = '";
                    strSQLCommand = strSQLCommand + SqlText(Convert.ToString(this.mcc_MemberInfor.Value)) + "'";
                }
                if (this.uicb_Card.Checked == true)
                {
                    strSQLCommand += " And 卡号 = '";
                    strSQLCommand = strSQLCommand + SqlText(this.comCardNumber.CardNumber) + "'";
                }

                // Only bills with status 已结帐 are listed; the service and product reports append
                // the same condition after their filters.
                strSQLCommand += " AND 状态 ='已结帐'";

                this.myDataTable = this.dBo.ExecSQLQuery(strSQLCommand);
                elvetra.Rpt.RptReceiptBill report = new elvetra.Rpt.RptReceiptBill();
                report.SetDataSource(this.myDataTable);
                this.CvInOutReport.ReportSource = report;
            }

            #endregion

            #region"服务消费明细表"
            // Joins cards to their receipts by card number and receipts to service lines by bill
            // number, so only card-linked bills with service lines appear, one row per line.
            if (this.rb_CardConsuptionItem.Checked)
            {
                strSQLCommand = " SELECT ConsumptionCardInfor.卡级 , ConsumptionCardInfor.顾客姓名 ,ConsumptionCardInfor.顾客编号 ,";
                strSQLCommand += " ConsumptionCardInfor.卡号 , ItemReceiptDetail.服务师 , ItemReceiptDetail.项目次数 , ";
                strSQLCommand += " ItemReceiptDetail.项目金额 , ItemReceiptDetail.项目名称, ReceiptBill.日期";
                strSQLCommand += " FROM ((ConsumptionCardInfor INNER JOIN ReceiptBill ON ConsumptionCardInfor.卡号 = ReceiptBill.卡号)";
                strSQLCommand += " INNER JOIN ItemReceiptDetail ON ReceiptBill.编号 = ItemReceiptDetail.单据号)";
                strSQLCommand += " WHERE ReceiptBill.日期 >= #";
                strSQLCommand += this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and ReceiptBill.日期 <= #";
                strSQLCommand += this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";

                if (this.uicb_Member.Checked == true)
                {
                    // Compares the combo's display text with the customer name column, unlike the
                    // id-based filter in the card and bill reports.
                    strSQLCommand += " And ConsumptionCardInfor.顾客姓名 = '";
                    strSQLCommand = strSQLCommand + SqlText(this.mcc_MemberInfor.Text) + "'";
                }
                if (this.uicb_Card.Checked == true)
                {
                    strSQLCommand += " And ConsumptionCardInfor.卡号 = '";
                    strSQLCommand = strSQLCommand + SqlText(this.comCardNumber.CardNumber) + "'";
                }
                if (this.uicb_CardClass.Checked == true)
                {
                    strSQLCommand += " And ConsumptionCardInfor.卡级 = '";
                    strSQLCommand = strSQLCommand + SqlText(this.mcc_CardClass.Text) + "'";
                }

                strSQLCommand += " AND ReceiptBill.状态 ='已结帐'";

                this.myDataTable = this.dBo.ExecSQLQuery(strSQLCommand);
                elvetra.Rpt.RptCardConsumptionItem report = new elvetra.Rpt.RptCardConsumptionItem();
                report.SetDataSource(this.myDataTable);
                this.CvInOutReport.ReportSource = report;
            }
            #endregion

            #region" 产品消费明细表"
            // Same shape as the service report, with product lines and the first salesperson
            // column in place of service lines and practitioner.
            if (this.rb_CardConsuptionProduct.Checked)
            {
                strSQLCommand = " SELECT ConsumptionCardInfor.卡级 , ConsumptionCardInfor.顾客姓名 ,ConsumptionCardInfor.顾客编号 ,";
                strSQLCommand += " ConsumptionCardInfor.卡号 , ProductReceiptDetail.销售员1 , ProductReceiptDetail.产品数量 , ";
                strSQLCommand += " ProductReceiptDetail.产品金额 , ProductReceiptDetail.产品名称, ReceiptBill.日期";
                strSQLCommand += " FROM ((ConsumptionCardInfor INNER JOIN ReceiptBill ON ConsumptionCardInfor.卡号 = ReceiptBill.卡号)";
                strSQLCommand += " INNER JOIN ProductReceiptDetail ON ReceiptBill.编号 = ProductReceiptDetail.单据号)";
                strSQLCommand += " WHERE ReceiptBill.日期 >= #";
                strSQLCommand += this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and ReceiptBill.日期 <= #";
                strSQLCommand += this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";

                if (this.uicb_Member.Checked == true)
                {
                    strSQLCommand += " And ConsumptionCardInfor.顾客姓名 = '";
                    strSQLCommand = strSQLCommand + SqlText(this.mcc_MemberInfor.Text) + "'";
                }
                if (this.uicb_Card.Checked == true)
                {
                    strSQLCommand += " And ConsumptionCardInfor.卡号 = '";
                    strSQLCommand = strSQLCommand + SqlText(this.comCardNumber.CardNumber) + "'";
                }

                if (this.uicb_CardClass.Checked == true)
                {
                    strSQLCommand += " And ConsumptionCardInfor.卡级 = '";
                    strSQLCommand = strSQLCommand + SqlText(this.mcc_CardClass.Text) + "'";
                }

                strSQLCommand += " AND ReceiptBill.状态 ='已结帐'";

                this.myDataTable = this.dBo.ExecSQLQuery(strSQLCommand);
                elvetra.Rpt.RptCardConsumptionProduct report = new elvetra.Rpt.RptCardConsumptionProduct();
                report.SetDataSource(this.myDataTable);
                this.CvInOutReport.ReportSource = report;

            }
            #endregion

            #region"无卡顾客消费明细表"
            // Builds two SELECTs joined by UNION. The first gives one row per registered member,
            // with sums over that member's bills that have an empty 卡号 within the date range. The
            // second gives a row labelled 散客 that sums bills with an empty 顾客编号 and an empty 卡号.
            if (this.rb_NoCardInfor.Checked)
            {
                strSQLCommand = " SELECT  顾客编号, 顾客姓名,  ";
                // IIf turns null line amounts into 0 before summing; the subquery is tied to the
                // outer MemberInfor row through 顾客编号.
                strSQLCommand += " (SELECT SUM(IIf( 项目金额 is null, 0, 项目金额)) FROM ItemReceiptDetail Inner Join ReceiptBill On  ReceiptBill.编号 = ItemReceiptDetail.单据号";
                strSQLCommand += " WHERE MemberInfor.顾客编号 = ReceiptBill.顾客编号 AND 日期 >= #";
                strSQLCommand += this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #";
                strSQLCommand += this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.卡号 = '') as 服务消费, ";
                strSQLCommand += " (SELECT SUM(IIf( 产品金额 is null, 0, 产品金额)) FROM ProductReceiptDetail Inner Join ReceiptBill On  ReceiptBill.编号 = ProductReceiptDetail.单据号";
                strSQLCommand += " WHERE MemberInfor.顾客编号 = ReceiptBill.顾客编号 AND 日期 >= #";
                strSQLCommand += this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #";
                strSQLCommand += this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.卡号 = '') as 产品消费,";

                strSQLCommand += " (SELECT SUM(现金) FROM ReceiptBill ";
                strSQLCommand += " WHERE MemberInfor.顾客编号 = ReceiptBill.顾客编号 AND 日期 >= #";
                strSQLCommand += this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #";
                strSQLCommand += this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.卡号 = '') as 现金,";

                strSQLCommand += " (SELECT SUM(银行卡) FROM ReceiptBill ";
                strSQLCommand += " WHERE MemberInfor.顾客编号 = ReceiptBill.顾客编号 AND 日期 >= #";
                strSQLCommand += this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #";
                strSQLCommand += this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.卡号 = '') as 银行卡,";

                strSQLCommand += " (SELECT SUM(免单) FROM ReceiptBill ";
                strSQLCommand += " WHERE MemberInfor.顾客编号 = ReceiptBill.顾客编号 AND 日期 >= #";
                strSQLCommand += this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #";
                strSQLCommand += this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.卡号 = '') as 免单";

                strSQLCommand += " FROM MemberInfor ";

                // This WHERE applies only to the first SELECT, so the 散客 row is still produced
                // when a member filter is set.
                if (this.uicb_Member.Checked == true)
                {
                    strSQLCommand += " WHERE MemberInfor.顾客编号 = '";
                    strSQLCommand = strSQLCommand + SqlText(Convert.ToString(this.mcc_MemberInfor.Value)) + "'";
                }

                strSQLCommand += " UNION ";
                strSQLCommand += "SELECT '' AS 顾客编号, '散客' AS 顾客姓名, ";
                strSQLCommand += " (SELECT SUM(IIf( 项目金额 is null, 0, 项目金额)) FROM ItemReceiptDetail Inner Join ReceiptBill On  ReceiptBill.编号 = ItemReceiptDetail.单据号";
                strSQLCommand += " WHERE ReceiptBill.顾客编号 = '' AND 日期 >= #";
                strSQLCommand += this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #";
                strSQLCommand += this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.卡号 = '') as 服务消费, ";
                strSQLCommand += " (SELECT SUM(IIf( 产品金额 is null, 0, 产品金额)) FROM ProductReceiptDetail Inner Join ReceiptBill On  ReceiptBill.编号 = ProductReceiptDetail.单据号";
                strSQLCommand += " WHERE ReceiptBill.顾客编号 = '' AND 日期 >= #";
                strSQLCommand += this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #";
                strSQLCommand += this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.卡号 = '') as 产品消费,";

                strSQLCommand += " (SELECT SUM(现金) FROM ReceiptBill ";
                strSQLCommand += " WHERE ReceiptBill.顾客编号 = '' AND 日期 >= #";
                strSQLCommand += this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #";
                strSQLCommand += this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.卡号 = '') as 现金,";

                strSQLCommand += " (SELECT SUM(银行卡) FROM ReceiptBill ";
                strSQLCommand += " WHERE ReceiptBill.顾客编号 = '' AND 日期 >= #";
                strSQLCommand += this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #";
                strSQLCommand += this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.卡号 = '') as 银行卡,";

                strSQLCommand += " (SELECT SUM(免单) FROM ReceiptBill ";
                strSQLCommand += " WHERE ReceiptBill.顾客编号 = '' AND 日期 >= #";
                strSQLCommand += this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #";
                strSQLCommand += this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.卡号 = '') as 免单";

                // The second SELECT takes no columns from MemberInfor but still reads it, so it
                // yields one identical row per member; UNION without ALL merges these into a
                // single row, and an empty MemberInfor yields no 散客 row at all.
                strSQLCommand += " FROM MemberInfor ";

                this.myDataTable = this.dBo.ExecSQLQuery(strSQLCommand);

                // The subtotal column is filled in memory because the query returns each payment
                // type separately.
                this.myDataTable.Columns.Add("小计", typeof(double));

                // The subtotal is cash plus bank card plus the free-of-charge amount; for example,
                // 现金 120, 银行卡 80 and 免单 0 give 200. A null sum comes back as DBNull, whose
                // ToString is empty, and that empty string is what reaches stringToSingle.
                for (iCount = 0; iCount < this.myDataTable.Rows.Count; iCount++)
                    this.myDataTable.Rows[iCount]["小计"] = this.ml.stringToSingle(this.myDataTable.Rows[iCount]["现金"].ToString())
                        + this.ml.stringToSingle(this.myDataTable.Rows[iCount]["银行卡"].ToString())
                        + this.ml.stringToSingle(this.myDataTable.Rows[iCount]["免单"].ToString());

                // Removes rows where both service and product consumption are below 1, so members
                // who bought nothing in the range drop out; for example, 0.5 and 0 is removed,
                // while 0 and 1 is kept.
                for (int x = 0; x < this.myDataTable.Rows.Count; x++)
                {
                    if (this.ml.stringToSingle(this.myDataTable.Rows[x]["服务消费"].ToString()) < 1
                        && this.ml.stringToSingle(this.myDataTable.Rows[x]["产品消费"].ToString()) < 1)

                        this.myDataTable.Rows[x].Delete();
                    
                }
                
                // Commits the deletions, so the report receives only the rows the loop kept.
                this.myDataTable.AcceptChanges();

                elvetra.Rpt.RptNoCardConsumption report = new elvetra.Rpt.RptNoCardConsumption();
                report.SetDataSource(this.myDataTable);
                this.CvInOutReport.ReportSource = report;
            }
            #endregion

            #region"卡号余次统计报表"
            // Lists remaining time-card counts per item where 次数 is above zero; no date range
            // applies, and the filters work as in the service report.
            if (this.rb_LeftTimes.Checked)
            {
                strSQLCommand = " SELECT CardTimes.名称 , CardTimes.次数 as 数量 ,ConsumptionCardInfor.卡级 ";
                strSQLCommand += " FROM ConsumptionCardInfor ";
                strSQLCommand += " INNER JOIN CardTimes ON ConsumptionCardInfor.卡号 = CardTimes.卡号";
                strSQLCommand += " WHERE 次数>0 ";

                if (this.uicb_Member.Checked == true)
                {
                    strSQLCommand += " And ConsumptionCardInfor.顾客姓名 = '";
                    strSQLCommand = strSQLCommand + SqlText(this.mcc_MemberInfor.Text) + "'";
                }
                if (this.uicb_Card.Checked == true)
                {
                    strSQLCommand += " And ConsumptionCardInfor.卡号 = '";
                    strSQLCommand = strSQLCommand + SqlText(this.comCardNumber.CardNumber) + "'";
                }
                if (this.uicb_CardClass.Checked == true)
                {
                    strSQLCommand += " And ConsumptionCardInfor.卡级 = '";
                    strSQLCommand = strSQLCommand + SqlText(this.mcc_CardClass.Text) + "'";
                }
                
                this.myDataTable = this.dBo.ExecSQLQuery(strSQLCommand);
                elvetra.Rpt.RptCardLeftTimes report = new elvetra.Rpt.RptCardLeftTimes();
                report.SetDataSource(this.myDataTable);
                this.CvInOutReport.ReportSource = report;

            }
            #endregion

            #region"顾客流失明细表"
            // Groups members who have bills but none counted as recent by the NOT EXISTS subquery,
            // and takes each one's latest bill date. With 60 days, DateDiff("d", 日期, Now()) < 60
            // means any bill with a non-empty name dated fewer than 60 day boundaries before now
            // keeps the member out of the list.
            if (this.rb_MemberLost.Checked)
            {
                strSQLCommand  =" select memberinfor.顾客编号, Max(receiptbill.日期) as 最后消费时间  from memberinfor "; 
                strSQLCommand +=" inner join  receiptbill on receiptbill.顾客编号=memberinfor.顾客编号";
                strSQLCommand +=" where not exists (select 1  from Receiptbill where  DateDiff(\"d\", 日期, Now())<";
                strSQLCommand += this.nu_LostDays.Text + " and Receiptbill.顾客姓名 <> \"\" and memberinfor.顾客编号 = Receiptbill.顾客编号 ) ";
                strSQLCommand +="group by memberinfor.顾客编号";

                this.myDataTable = this.dBo.ExecSQLQuery(strSQLCommand);
                // These columns are added without a type, so they hold strings; they are filled
                // per row from the cached member table and from a follow-up bill query.
                this.myDataTable.Columns.Add("手机号码");
                this.myDataTable.Columns.Add("开户日期");
                this.myDataTable.Columns.Add("顾客姓名");
                this.myDataTable.Columns.Add("消费额");
                this.myDataTable.Columns.Add("备注");

                for (int iMem = 0; iMem < this.myDataTable.Rows.Count; iMem++)
                {
                    // Looks up the member in the in-memory csBasicConfig.dtMemberInfor rather than
                    // in the database; the id is quote-escaped because Select takes a filter
                    // expression.
                    DataRow[] drMember = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + SqlText(this.myDataTable.Rows[iMem]["顾客编号"].ToString()) + "'");
                    if (drMember.Length > 0)
                    {
                        this.myDataTable.Rows[iMem]["顾客姓名"] = drMember[0]["顾客姓名"];
                        this.myDataTable.Rows[iMem]["手机号码"] = drMember[0]["手机号码"];
                        this.myDataTable.Rows[iMem]["开户日期"] = drMember[0]["开户日期"];
                    }

                    // Runs one more query per row, matching receipts by the exact latest-bill
                    // timestamp only, and copies the total and note from the first row returned.
                    strSQLCommand = "Select 总金额,备注 From Receiptbill Where 日期=#" + Convert.ToDateTime(this.myDataTable.Rows[iMem]["最后消费时间"]).ToString("yyyy-MM-dd HH:mm:ss") + "#";
                    DataTable dtBill = this.dBo.ExecSQLQuery(strSQLCommand);
                    if (dtBill.Rows.Count > 0)
                    {
                        this.myDataTable.Rows[iMem]["消费额"] = dtBill.Rows[0]["总金额"];
                        this.myDataTable.Rows[iMem]["备注"] = dtBill.Rows[0]["备注"];
                    }
                }
                elvetra.Rpt.RptMemberLost report = new elvetra.Rpt.RptMemberLost();
                report.SetDataSource(this.myDataTable);
                this.CvInOutReport.ReportSource = report;

            }
            #endregion

            #region"次卡充值明细表"
            // Top-up history is joined to receipts by bill number, so the date, customer and card
            // filters can apply to ReceiptBill; the optional item filter compares 名称 with the
            // service chosen in the dialog.
            if (this.rb_TimesHistory.Checked)
            {
                strSQLCommand = " SELECT CardTimesHistory.* ";
                strSQLCommand += " FROM CardTimesHistory ";
                strSQLCommand += " INNER JOIN ReceiptBill ON ReceiptBill.编号 = CardTimesHistory.单据号";
                strSQLCommand += " WHERE 日期 >= #";
                strSQLCommand += this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #";
                strSQLCommand += this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";

                if (this.uicb_Member.Checked == true)
                {
                    strSQLCommand += " And ReceiptBill.顾客编号 = '";
                    strSQLCommand = strSQLCommand + SqlText(Convert.ToString(this.mcc_MemberInfor.Value)) + "'";
                }
                if (this.uicb_Card.Checked == true)
                {
                    strSQLCommand += " And ReceiptBill.卡号 = '";
                    strSQLCommand = strSQLCommand + SqlText(this.comCardNumber.CardNumber) + "'";
                }
                if (this.uicb_Item.Checked == true)
                {
                    strSQLCommand += " And CardTimesHistory.名称 = '";
                    strSQLCommand = strSQLCommand + SqlText(this.tb_ServiceSelect.Text) + "'";
                }

                this.myDataTable = this.dBo.ExecSQLQuery(strSQLCommand);
                elvetra.Rpt.RptCardTimesHistory report = new elvetra.Rpt.RptCardTimesHistory();
                report.SetDataSource(this.myDataTable);
                this.CvInOutReport.ReportSource = report;

            }
            #endregion

        }

        /// <summary>
        /// Doubles single quotes for use inside string literals, so a'b becomes a''b. Null becomes
        /// an empty string, so an enabled filter on an empty value compares against ''.
        /// </summary>
        private string SqlText(string strValue)
        {
            if (strValue == null)
                return "";
            return strValue.Replace("'", "''");
        }

        /// <summary>
        /// Opens the service selection dialog modally; the dialog reports its choice through
        /// eventSendItemInfor, which is wired to SelectItemRow before ShowDialog is called.
        /// </summary>
        private void tb_ServiceSelect_Click(object sender, System.EventArgs e)
        {
            fmServiceItemSelect tmp = new fmServiceItemSelect();
            tmp.eventSendItemInfor += new fmServiceItemSelect.SendItemInfor(SelectItemRow);
            tmp.ShowDialog(this);
        }

        /// <summary>
        /// A null row clears the box, which leaves the item filter matching an empty 名称.
        /// </summary>
        private void SelectItemRow(System.Data.DataRow drItem)
        {
            if (drItem != null)
                this.tb_ServiceSelect.Text = drItem["名称"].ToString();
            else
                this.tb_ServiceSelect.Text = "";
        }
        #endregion

        /// <summary>
        /// Logs entry, then sets the default range to the month ending today. The start is the same
        /// time one month back with hours, minutes and seconds removed, so 14:27:33 becomes
        /// 00:00:00. The end adds the month back plus 23:59:59.
        /// </summary>
        private void fmReportConsumption_Load(object sender, System.EventArgs e)
        {
            ml.userEnter(csBasicConfig.fmReportConsumption_Text);
            DateTime dt = System.DateTime.Now;
            dt = dt.AddMonths(-1);
            dt = dt.AddHours(-dt.Hour);
            dt = dt.AddMinutes(-dt.Minute);
            dt = dt.AddSeconds(-dt.Second);
            this.dt_From.Value = dt;

            dt = dt.AddMonths(1);
            dt = dt.AddHours(23);
            dt = dt.AddMinutes(59);
            dt = dt.AddSeconds(59);
            this.dt_To.Value = dt;
            //---------------------
            this.mcc_MemberInfor.DataSource = csBasicConfig.dtMemberInfor;
            // The member and class combos bind to shared cached tables in csBasicConfig; the
            // member table is the same one the lost-customer report uses for its lookups.
            this.mcc_CardClass.DataSource = csBasicConfig.dtCardClass;
     
            // The card-number control takes its settings from csMakeLog here, in Load, before any
            // card filter can be used.
            this.comCardNumber.CardFlag = ml.iCardFlag;
            this.comCardNumber.CardNumberLength = ml.iCardNumberLenth;
        }
    }
}
