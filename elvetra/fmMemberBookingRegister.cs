/*
 * A booking-entry dialog that saves one customer service booking as a row in the MemberBooking
 * table and can mirror it as an appointment on a Janus schedule. It is opened either through the
 * three-argument constructor with member details or through CreateAppointmentForm, which can
 * prefill the fields from an appointment's DataRow tag. The Load handler binds the three combos to
 * shared tables in csBasicConfig. Picker dialogs opened on mouse-down hand rows back through
 * callbacks that fill the text boxes. Saving deletes any row whose number is in lb_ID, inserts a
 * new row, may open a text-message form, then re-reads the saved row to update the appointment.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.Shared;
using System.Data.SqlClient;


namespace elvetra
{
    public class fmMemberBookingRegister : elvetra.fmBaseForm
    {
        private System.Windows.Forms.Label label4;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_MemberInfor;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_ServiceItem;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_BookingTime;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_Time;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnSave;
        protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private System.Windows.Forms.Label lb_ID;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee;
        private System.Windows.Forms.Label lb_Caption;
        private System.Windows.Forms.Label lbClose;
        private Janus.Windows.GridEX.EditControls.EditBox tb_MemberName;
        private Janus.Windows.GridEX.EditControls.EditBox tb_ServiceName;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Tel;
        private System.Windows.Forms.Label label5;
        private Janus.Windows.GridEX.EditControls.EditBox tb_RoomNumber;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Member key written into the insert and used in the lookups after saving. It is set by
        /// the constructor, by CreateAppointmentForm or by mcc_MemberInfor_ValueChanged. It stays
        /// null if none of these run, which SqlQuote turns into an empty string.
        /// </summary>
        private string strMemberNumber;
        /// <summary>
        /// Load is also wired to TextChanged, and the Load handler changes this.Text itself, so
        /// this flag stops the handler from running a second time.
        /// </summary>
        private bool formLoaded = false;
        System.Data.DataTable myDataTable = new DataTable();
        private csDataBaseOperator dBo = new csDataBaseOperator();
        private csMakeLog ml = new csMakeLog();
        private System.ComponentModel.Container components = null;

        #region "初始化模块"
        public fmMemberBookingRegister()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

        }
        /// <summary>
        /// Prefills the member fields and defaults the booking date to three days from now. For
        /// example, opened at noon on the 10th, it shows the 13th at noon.
        /// </summary>
        public fmMemberBookingRegister(string Number, string Name, string Tel)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            dt_BookingTime.Value = System.DateTime.Now.AddDays(3);

            strMemberNumber = Number;
            tb_MemberName.Text = Name;
            tb_Tel.Text = Tel;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout mcc_MemberInfor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_ServiceItem_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmMemberBookingRegister));
            Janus.Windows.GridEX.GridEXLayout mcc_Employee_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dt_BookingTime = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dt_Time = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.mcc_MemberInfor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.mcc_ServiceItem = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.tb_RoomNumber = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_Tel = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_ServiceName = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_MemberName = new Janus.Windows.GridEX.EditControls.EditBox();
            this.lbClose = new System.Windows.Forms.Label();
            this.lb_Caption = new System.Windows.Forms.Label();
            this.lb_ID = new System.Windows.Forms.Label();
            this.mcc_Employee = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(48, 245);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 19);
            this.label8.TabIndex = 133;
            this.label8.Text = "预约员工：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(48, 277);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 19);
            this.label3.TabIndex = 129;
            this.label3.Text = "预约日期：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(48, 181);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(77, 19);
            this.label17.TabIndex = 128;
            this.label17.Text = "选择项目：";
            // 
            // tb_Memo
            // 
            this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Memo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tb_Memo.Location = new System.Drawing.Point(120, 336);
            this.tb_Memo.Multiline = true;
            this.tb_Memo.Name = "tb_Memo";
            this.tb_Memo.Size = new System.Drawing.Size(352, 88);
            this.tb_Memo.TabIndex = 7;
            this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(69, 344);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 19);
            this.label6.TabIndex = 190;
            this.label6.Text = "备 注：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(48, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 19);
            this.label2.TabIndex = 194;
            this.label2.Text = "顾客姓名：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(48, 213);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 19);
            this.label1.TabIndex = 200;
            this.label1.Text = "项目名称：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(48, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 19);
            this.label7.TabIndex = 201;
            this.label7.Text = "选择顾客：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(48, 309);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 19);
            this.label4.TabIndex = 203;
            this.label4.Text = "登记日期：";
            // 
            // dt_BookingTime
            // 
            this.dt_BookingTime.BindableValue = new System.DateTime(2007, 8, 21, 0, 0, 0, 0);
            this.dt_BookingTime.DateFormat = Janus.Windows.CalendarCombo.DateFormat.ShortDate;
            // 
            // 
            // 
            this.dt_BookingTime.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_BookingTime.DropDownCalendar.Name = "";
            this.dt_BookingTime.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_BookingTime.DropDownCalendar.TabIndex = 0;
            this.dt_BookingTime.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_BookingTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dt_BookingTime.Location = new System.Drawing.Point(120, 272);
            this.dt_BookingTime.Name = "dt_BookingTime";
            this.dt_BookingTime.Size = new System.Drawing.Size(208, 23);
            this.dt_BookingTime.TabIndex = 5;
            this.dt_BookingTime.Value = new System.DateTime(2007, 8, 21, 0, 0, 0, 0);
            this.dt_BookingTime.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // dt_Time
            // 
            this.dt_Time.BindableValue = new System.DateTime(2005, 6, 30, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dt_Time.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_Time.DropDownCalendar.Name = "";
            this.dt_Time.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_Time.DropDownCalendar.TabIndex = 0;
            this.dt_Time.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_Time.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dt_Time.Location = new System.Drawing.Point(120, 304);
            this.dt_Time.Name = "dt_Time";
            this.dt_Time.Size = new System.Drawing.Size(128, 23);
            this.dt_Time.TabIndex = 6;
            this.dt_Time.Value = new System.DateTime(2005, 6, 30, 0, 0, 0, 0);
            this.dt_Time.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // mcc_MemberInfor
            // 
            this.mcc_MemberInfor.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_MemberInfor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_MemberInfor_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"顾客编号\"><C" +
                "aption>顾客编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameE" +
                "mptyStringValue><EmptyStringValue /><DataMember>顾客编号</DataMember><Key>顾客" +
                "编号</Key><Position>0</Position><Width>80</Width></Column0><Column1 ID=\"顾客姓" +
                "名\"><Caption>顾客姓名</Caption><DataMember>顾客姓名</DataMember><Key>顾客姓名</Key>" +
                "<Position>1</Position></Column1></Columns><GroupCondition ID=\"\" /><PreviewRow>" +
                "True</PreviewRow></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>Fals" +
                "e</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False" +
                "</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>顾客编" +
                "号</DisplayMember><ValueMember>顾客编号</ValueMember></GridEXLayoutData>";
            this.mcc_MemberInfor.DesignTimeLayout = mcc_MemberInfor_DesignTimeLayout;
            this.mcc_MemberInfor.DisplayMember = "顾客编号";
            this.mcc_MemberInfor.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.mcc_MemberInfor.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
            this.mcc_MemberInfor.Location = new System.Drawing.Point(120, 48);
            this.mcc_MemberInfor.Name = "mcc_MemberInfor";
            this.mcc_MemberInfor.Size = new System.Drawing.Size(208, 23);
            this.mcc_MemberInfor.TabIndex = 0;
            this.mcc_MemberInfor.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_MemberInfor.ValueMember = "顾客编号";
            this.mcc_MemberInfor.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_MemberInfor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_MemberInfor_MouseDown);
            this.mcc_MemberInfor.ValueChanged += new System.EventHandler(this.mcc_MemberInfor_ValueChanged);
            // 
            // mcc_ServiceItem
            // 
            this.mcc_ServiceItem.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_ServiceItem.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_ServiceItem_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"编号\">" +
                "<Caption>编号</Caption><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position>" +
                "<Width>60</Width></Column0><Column1 ID=\"名称\"><Caption>名称</Caption><DataMember>名称</DataMember>" +
                "<Key>名称</Key><Position>1</Position><Width>150</Width></Column1><Column2 ID=\"单价\">" +
                "<Caption>单价</Caption><DataMember>单价</DataMember><Key>单价</Key><Position>2</Position>" +
                "<Width>60</Width></Column2><Column3 ID=\"大类\"><Caption>大类</Caption><DataMember>大类</DataMember>" +
                "<Key>大类</Key><Position>3</Position><Width>60</Width></Column3></Columns><GroupCondition ID=\"\" />" +
                "<PreviewRow>True</PreviewRow></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit>" +
                "<ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible>" +
                "<HideSelection>Highlight</HideSelection><DisplayMember>编号</DisplayMember>" +
                "<ValueMember>编号</ValueMember></GridEXLayoutData>";
            this.mcc_ServiceItem.DesignTimeLayout = mcc_ServiceItem_DesignTimeLayout;
            this.mcc_ServiceItem.DisplayMember = "编号";
            this.mcc_ServiceItem.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.mcc_ServiceItem.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
            this.mcc_ServiceItem.Location = new System.Drawing.Point(120, 176);
            this.mcc_ServiceItem.Name = "mcc_ServiceItem";
            this.mcc_ServiceItem.Size = new System.Drawing.Size(208, 23);
            this.mcc_ServiceItem.TabIndex = 2;
            this.mcc_ServiceItem.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_ServiceItem.ValueMember = "编号";
            this.mcc_ServiceItem.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_ServiceItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_ServiceItem_MouseDown);
            this.mcc_ServiceItem.ValueChanged += new System.EventHandler(this.mcc_ServiceItem_ValueChanged);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 440);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(560, 48);
            this.uiGroupBox1.TabIndex = 1;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(168, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 26);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保 存(&S)";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSave.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(312, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 26);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.tb_RoomNumber);
            this.uiGroupBox3.Controls.Add(this.label9);
            this.uiGroupBox3.Controls.Add(this.tb_Tel);
            this.uiGroupBox3.Controls.Add(this.label5);
            this.uiGroupBox3.Controls.Add(this.tb_ServiceName);
            this.uiGroupBox3.Controls.Add(this.tb_MemberName);
            this.uiGroupBox3.Controls.Add(this.lbClose);
            this.uiGroupBox3.Controls.Add(this.lb_Caption);
            this.uiGroupBox3.Controls.Add(this.lb_ID);
            this.uiGroupBox3.Controls.Add(this.tb_Memo);
            this.uiGroupBox3.Controls.Add(this.mcc_MemberInfor);
            this.uiGroupBox3.Controls.Add(this.mcc_ServiceItem);
            this.uiGroupBox3.Controls.Add(this.dt_Time);
            this.uiGroupBox3.Controls.Add(this.dt_BookingTime);
            this.uiGroupBox3.Controls.Add(this.label4);
            this.uiGroupBox3.Controls.Add(this.label7);
            this.uiGroupBox3.Controls.Add(this.label6);
            this.uiGroupBox3.Controls.Add(this.label17);
            this.uiGroupBox3.Controls.Add(this.label3);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.mcc_Employee);
            this.uiGroupBox3.Controls.Add(this.label8);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(560, 440);
            this.uiGroupBox3.TabIndex = 0;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // tb_RoomNumber
            // 
            this.tb_RoomNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_RoomNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_RoomNumber.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tb_RoomNumber.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb_RoomNumber.Location = new System.Drawing.Point(120, 144);
            this.tb_RoomNumber.Multiline = true;
            this.tb_RoomNumber.Name = "tb_RoomNumber";
            this.tb_RoomNumber.Size = new System.Drawing.Size(208, 24);
            this.tb_RoomNumber.TabIndex = 468;
            this.tb_RoomNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_RoomNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(64, 149);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 19);
            this.label9.TabIndex = 469;
            this.label9.Text = "房 号：";
            // 
            // tb_Tel
            // 
            this.tb_Tel.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Tel.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Tel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tb_Tel.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tb_Tel.Location = new System.Drawing.Point(120, 112);
            this.tb_Tel.Multiline = true;
            this.tb_Tel.Name = "tb_Tel";
            this.tb_Tel.Size = new System.Drawing.Size(208, 24);
            this.tb_Tel.TabIndex = 467;
            this.tb_Tel.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Tel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(48, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 19);
            this.label5.TabIndex = 466;
            this.label5.Text = "手机号码：";
            // 
            // tb_ServiceName
            // 
            this.tb_ServiceName.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_ServiceName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_ServiceName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tb_ServiceName.Location = new System.Drawing.Point(120, 208);
            this.tb_ServiceName.Multiline = true;
            this.tb_ServiceName.Name = "tb_ServiceName";
            this.tb_ServiceName.Size = new System.Drawing.Size(208, 24);
            this.tb_ServiceName.TabIndex = 465;
            this.tb_ServiceName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_ServiceName.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_MemberName
            // 
            this.tb_MemberName.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_MemberName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_MemberName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tb_MemberName.Location = new System.Drawing.Point(120, 80);
            this.tb_MemberName.Multiline = true;
            this.tb_MemberName.Name = "tb_MemberName";
            this.tb_MemberName.Size = new System.Drawing.Size(208, 24);
            this.tb_MemberName.TabIndex = 464;
            this.tb_MemberName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_MemberName.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // lbClose
            // 
            this.lbClose.BackColor = System.Drawing.Color.SteelBlue;
            this.lbClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbClose.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbClose.Image = ((System.Drawing.Image)(resources.GetObject("lbClose.Image")));
            this.lbClose.Location = new System.Drawing.Point(526, 1);
            this.lbClose.Name = "lbClose";
            this.lbClose.Size = new System.Drawing.Size(32, 32);
            this.lbClose.TabIndex = 463;
            this.lbClose.Click += new System.EventHandler(this.lbClose_Click);
            // 
            // lb_Caption
            // 
            this.lb_Caption.BackColor = System.Drawing.Color.SteelBlue;
            this.lb_Caption.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_Caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb_Caption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_Caption.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lb_Caption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lb_Caption.Image = ((System.Drawing.Image)(resources.GetObject("lb_Caption.Image")));
            this.lb_Caption.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_Caption.Location = new System.Drawing.Point(0, 0);
            this.lb_Caption.Name = "lb_Caption";
            this.lb_Caption.Size = new System.Drawing.Size(560, 35);
            this.lb_Caption.TabIndex = 462;
            this.lb_Caption.Text = "顾客预约登记";
            this.lb_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_ID
            // 
            this.lb_ID.AutoSize = true;
            this.lb_ID.BackColor = System.Drawing.Color.Transparent;
            this.lb_ID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lb_ID.Location = new System.Drawing.Point(128, 8);
            this.lb_ID.Name = "lb_ID";
            this.lb_ID.Size = new System.Drawing.Size(0, 17);
            this.lb_ID.TabIndex = 461;
            this.lb_ID.Visible = false;
            // 
            // mcc_Employee
            // 
            this.mcc_Employee.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Employee.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_Employee_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工编号" +
                "\"><Caption>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</Key><Position" +
                ">0</Position><Width>60</Width></Column0><Column1 ID=\"员工姓名\"><Caption>姓名</C" +
                "aption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position></" +
                "Column1><Column2 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><Hid" +
                "eWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>2</Position><Visible" +
                ">False</Visible></Column2></Columns><GroupCondition ID=\"\" /><Groups Collection" +
                "=\"true\"><Group0 ID=\"Group0\"><ColIndex>2</ColIndex><GroupPrefix /><HeaderCaption" +
                " /><GroupInterval>Value</GroupInterval></Group0></Groups></RootTable><Watermark" +
                "Image /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</Colum" +
                "nHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</Gr" +
                "oupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>员工姓名<" +
                "/DisplayMember><ValueMember>员工编号</ValueMember><VisibleRows>12</VisibleRows></" +
                "GridEXLayoutData>";
            this.mcc_Employee.DesignTimeLayout = mcc_Employee_DesignTimeLayout;
            this.mcc_Employee.DisplayMember = "员工姓名";
            this.mcc_Employee.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.mcc_Employee.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
            this.mcc_Employee.Location = new System.Drawing.Point(120, 240);
            this.mcc_Employee.Name = "mcc_Employee";
            this.mcc_Employee.Size = new System.Drawing.Size(208, 23);
            this.mcc_Employee.TabIndex = 4;
            this.mcc_Employee.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_Employee.ValueMember = "员工编号";
            this.mcc_Employee.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_Employee.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_Employee_MouseDown);
            // 
            // fmMemberBookingRegister
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(560, 488);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fmMemberBookingRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "预约登记";
            this.Load += new System.EventHandler(this.fmMemberBookingRegister_Load);
            this.TextChanged += new System.EventHandler(this.fmMemberBookingRegister_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        /// <summary>
        /// Schedule item that is updated after a save. It stays null when the form is built only
        /// through a constructor, and then the schedule step in btn_Save_Click is skipped.
        /// </summary>
        private Janus.Windows.Schedule.ScheduleAppointment appointment;
        private Janus.Windows.Schedule.Schedule schedule = null;

        /// <summary>
        /// Uses the given appointment, or creates one spanning date to date + durationTime. An
        /// existing appointment's Tag is expected to be the DataRow that btn_Save_Click stores on
        /// it, so reopening a saved booking restores its fields and its number in lb_ID. The form
        /// is shown modeless.
        /// </summary>
        public void CreateAppointmentForm(Janus.Windows.Schedule.Schedule schedule, DateTime date, TimeSpan durationTime, Janus.Windows.Schedule.ScheduleAppointment app)
        {
            this.schedule = schedule;
            if (app == null)
                app = new Janus.Windows.Schedule.ScheduleAppointment(date, date.Add(durationTime));
            else
            {
                if (app.Tag != null)
                {
                    DataRow dr = (DataRow)app.Tag;
                    lb_ID.Text = dr["编号"].ToString();
                    strMemberNumber = dr["顾客编号"].ToString();
                    tb_MemberName.Text = dr["顾客姓名"].ToString();
                    tb_ServiceName.Text = dr["项目名称"].ToString();
                    tb_Tel.Text = dr["手机号码"].ToString();
                    tb_RoomNumber.Text = dr["房号"].ToString();
                    mcc_Employee.Text = dr["预约员工"].ToString();
                    dt_BookingTime.Text = dr["预约时间"].ToString();
                    dt_Time.Text = dr["登记时间"].ToString();
                    tb_Memo.Text = dr["备注"].ToString();
                }
            }

            appointment = app;
            // The passed date replaces the booking time that was just read from the row.
            dt_BookingTime.Value = date;
            this.Show();
        }

        private void fmMemberBookingRegister_Load(object sender, System.EventArgs e)
        {
            // Setting this.Text on the next lines raises TextChanged, which calls this handler
            // again. Without the guard, the data sources would be rebound and the log entry would
            // be repeated.
            if (formLoaded) return;
            formLoaded = true;
            this.Text = csBasicConfig.fmMemberBookingRegister_Text;
            dt_Time.Value = System.DateTime.Now;
            ml.userEnter(csBasicConfig.fmMemberBookingRegister_Text);

            mcc_Employee.DataSource = csBasicConfig.dtEmployeeInfor;
            // Only a new booking (lb_ID empty) defaults the employee to the current user. An
            // edited booking keeps the employee read from its row.
            if (lb_ID.Text == "") mcc_Employee.Text = csBasicConfig.strUserName;
            mcc_MemberInfor.DataSource = csBasicConfig.dtMemberInfor;
            mcc_ServiceItem.DataSource = csBasicConfig.dtItemInfor;
        }

        /// <summary>
        /// Returns 1 when the input is acceptable and 0 otherwise. Only the member name is checked,
        /// so a booking can be saved without a service or an employee.
        /// </summary>
        private int dataValidate()
        {
            if (tb_MemberName.Text == "")
            {
                MyMessageBox MyMessageBox = new MyMessageBox("顾客姓名不能为空！");
                MyMessageBox.ShowDialog();
                tb_MemberName.Focus();
                return 0;
            }
            else
                return 1;
        }

        /// <summary>
        /// Doubles each single quote so the text fits inside a '...' SQL literal. For example,
        /// O'Neil becomes O''Neil, and null becomes an empty string.
        /// </summary>
        private static string SqlQuote(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }

        private void btn_Save_Click(object sender, System.EventArgs e)
        {
            if (dataValidate() == 1)
            {
                string SqlText = null;

                // Editing is done as a delete followed by a fresh insert. The delete runs first
                // and does not depend on the insert succeeding.
                if (lb_ID.Text.Length > 0)
                {
                    SqlText = "Delete From MemberBooking Where 编号 =";
                    SqlText += lb_ID.Text;
                    dBo.ExecSQLNonQuery(SqlText);
                }

                SqlText = " INSERT INTO MemberBooking ( 顾客编号, 顾客姓名, 项目名称, 手机号码, 预约员工, 房号, 预约时间, 登记时间, 状态, 备注 ) VALUES ( '";
                SqlText = SqlText + SqlQuote(strMemberNumber) + "','";
                SqlText = SqlText + SqlQuote(tb_MemberName.Text) + "','";
                SqlText = SqlText + SqlQuote(tb_ServiceName.Text) + "','";
                SqlText = SqlText + SqlQuote(tb_Tel.Text) + "','";
                SqlText = SqlText + SqlQuote(mcc_Employee.Text) + "','";
                SqlText = SqlText + SqlQuote(tb_RoomNumber.Text) + "','";
                // The booking time is joined in with DateTime's default ToString, so its text
                // follows the current culture. The registration date keeps only the short date and
                // drops the time.
                SqlText = SqlText + dt_BookingTime.Value + "','";
                SqlText = SqlText + dt_Time.Value.ToShortDateString() + "','";
                // The status column always receives this fixed marker.
                SqlText = SqlText + "预约" + "','";
                SqlText = SqlText + SqlQuote(tb_Memo.Text) + "')";

                // The confirmation, the message and the schedule update happen only when the
                // insert reports affected rows. The form closes afterwards either way.
                if (dBo.ExecSQLNonQuery(SqlText) > 0)
                {
                    MyMessageBox MyMessageBox = new MyMessageBox("您输入的数据已经保存");
                    MyMessageBox.ShowDialog();

                    if (ml.bAutoSendBookingMessage)
                    {
                        // The phone number is taken from the shared member table, not from tb_Tel,
                        // so edits made in the phone box do not change where the message goes.
                        DataRow[] drMember = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + strMemberNumber + "'");
                        if (drMember.Length > 0)
                        {
                            string strTel = drMember[0]["手机号码"].ToString().Trim();
                            // Accepts only 11-character numbers that start with 1. A "1" followed
                            // by ten digits passes, while a 13-character number with a country
                            // prefix is skipped.
                            if (strTel.Length == 11 && strTel.Substring(0, 1) == "1")
                            {
                                fmSendMessage fmSM = new fmSendMessage(strTel, strMemberNumber, tb_MemberName.Text, dt_BookingTime.Value.ToString(), tb_ServiceName.Text, mcc_Employee.Text, "预约");
                                fmSM.ShowDialog();
                            }
                        }
                    }

                    //增加预约
                    if (appointment != null)
                    {
                        // Re-reads the row just inserted, matched by member and booking time. This
                        // gives the stored row, including its number, for the appointment's Tag,
                        // so that reopening the appointment later edits the right record.
                        SqlText = "Select * From MemberBooking Where 顾客编号 ='";
                        SqlText = SqlText + SqlQuote(strMemberNumber) + "'";
                        SqlText = SqlText + " And 预约时间 =#" + dt_BookingTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                        DataTable dt = dBo.ExecSQLQuery(SqlText);
                        if (dt.Rows.Count > 0)
                        {
                            // The appointment always lasts 30 minutes from the booking time,
                            // ignoring the duration passed to CreateAppointmentForm. For example,
                            // a booking at 14:00 ends at 14:30.
                            appointment.Move(dt_BookingTime.Value, dt_BookingTime.Value.AddMinutes(30));
                            appointment.Text = "[" + dt.Rows[0]["顾客姓名"].ToString() + "]";
                            appointment.Text = appointment.Text + "[" + dt.Rows[0]["手机号码"].ToString() + "]";
                            appointment.Text = appointment.Text + " 预约项目:" + dt.Rows[0]["项目名称"].ToString();
                            appointment.Text = appointment.Text + " 预约员工:" + dt.Rows[0]["预约员工"].ToString();
                            appointment.Description = dt.Rows[0]["备注"].ToString();
                            appointment.Tag = dt.Rows[0];
                            appointment.FormatStyle.BackColor = Color.White;
                            appointment.BorderColor = Color.Red;
                            appointment.FormatStyle.ForeColor = Color.Black;
                            // The reminder is set 15 minutes before the start.
                            appointment.Reminder.ReminderInterval = new TimeSpan(0, 15, 0);
                            appointment.Reminder.Enabled = true;
                            // A new appointment is added once. An appointment that already belongs
                            // to a schedule was moved in place, and adding it again would list it
                            // twice.
                            if (appointment.Schedule == null)
                                schedule.Appointments.Add(appointment);
                        }
                    } //结束增加日程安排
                }

                this.Close();
            }
        }
        /// <summary>
        /// Only this button logs the user out before closing. lbClose and a save close without
        /// calling userOut.
        /// </summary>
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            ml.userOut(csBasicConfig.fmMemberBookingRegister_Text);
            this.Close();
        }
        /// <summary>
        /// Opens the member picker on any click. The picker's event delivers the chosen row to
        /// SelectMemberRow.
        /// </summary>
        private void mcc_MemberInfor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            fmMemberSelect fmChildForm = new fmMemberSelect();
            fmChildForm.eventSendItemInfor += new elvetra.fmMemberSelect.SendItemInfor(SelectMemberRow);
            fmChildForm.ShowDialog(this);
        }
        /// <summary>
        /// Setting Value raises mcc_MemberInfor_ValueChanged, which also fills the phone and
        /// strMemberNumber. A null row clears only the combo text.
        /// </summary>
        private void SelectMemberRow(System.Data.DataRow drItem)
        {
            if (drItem != null)
            {
                mcc_MemberInfor.Value = drItem["顾客编号"].ToString();
                tb_MemberName.Text = drItem["顾客姓名"].ToString();
            }
            else
                mcc_MemberInfor.Text = "";
        }
        /// <summary>
        /// Looks up the selected customer number in the shared member table. If there is no match,
        /// only the name is cleared, and the phone and strMemberNumber keep their earlier values.
        /// </summary>
        private void mcc_MemberInfor_ValueChanged(object sender, System.EventArgs e)
        {
            DataRow[] dr = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + Convert.ToString(mcc_MemberInfor.Value) + "'");
            if (dr.Length > 0)
            {
                tb_MemberName.Text = dr[0]["顾客姓名"].ToString();
                tb_Tel.Text = dr[0]["手机号码"].ToString();
                strMemberNumber = dr[0]["顾客编号"].ToString();
            }
            else
                tb_MemberName.Text = "";
        }
        private void mcc_ServiceItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            fmServiceItemSelect fmChildForm = new fmServiceItemSelect();
            fmChildForm.eventSendItemInfor += new elvetra.fmServiceItemSelect.SendItemInfor(SelectItemRow);
            fmChildForm.ShowDialog(this);
        }

        /// <summary>
        /// A null row is ignored here, whereas the member and employee callbacks clear their combo.
        /// </summary>
        private void SelectItemRow(System.Data.DataRow drItem)
        {
            if (drItem != null)
            {
                mcc_ServiceItem.Value = drItem["编号"].ToString();
                tb_ServiceName.Text = drItem["名称"].ToString();
            }
        }

        /// <summary>
        /// If no item matches, the service name box keeps whatever it held.
        /// </summary>
        private void mcc_ServiceItem_ValueChanged(object sender, System.EventArgs e)
        {
            DataRow[] dr = csBasicConfig.dtItemInfor.Select("编号 ='" + Convert.ToString(mcc_ServiceItem.Value) + "'");
            if (dr.Length > 0)
            {
                tb_ServiceName.Text = dr[0]["名称"].ToString();
            }
        }

        private void mcc_Employee_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            fmEmployeeSelect fmChildForm = new fmEmployeeSelect();
            fmChildForm.eventSendItemInfor += new elvetra.fmEmployeeSelect.SendItemInfor(SelectServiceBeauticianRow);
            fmChildForm.ShowDialog(this);
        }

        /// <summary>
        /// The employee is held as display text only, and that text is what the insert stores in
        /// the booking employee column.
        /// </summary>
        private void SelectServiceBeauticianRow(System.Data.DataRow drItem)
        {
            if (drItem != null)
            {
                mcc_Employee.Text = drItem["员工姓名"].ToString();
            }
            else
                mcc_Employee.Text = "";
        }
        private void lbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
