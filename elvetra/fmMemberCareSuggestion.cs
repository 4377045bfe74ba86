/*
 * Records one care-suggestion entry for a customer: the customer, beautician and service item or
 * product are picked through selection dialogs, before/after notes and two dates are typed in, and
 * a before and an after photo are taken from a JPEG file or a webcam. Saving inserts a
 * MemberCareSuggestion row and then writes the photos into the row with the highest 编号.
 * strMemberNumber is the shared customer key: the constructor or a customer selection sets it, and
 * the save reads it. Each photo slot pairs a visible picture box with a hidden overlay box that
 * receives the live webcam preview.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Drawing.Imaging;

namespace elvetra
{
	/// <summary>
	/// fmMemberCareSuggestion 的摘要说明。
	/// </summary>
	public class fmMemberCareSuggestion : fmBaseForm
	{
        /// <summary>
        /// Holds the constructor's customer lookup result; no other method reads it.
        /// </summary>
        private DataTable myDataTable = new DataTable();
        /// <summary>
        /// Runs every SQL statement on this form, both the insert and the photo update.
        /// </summary>
        private csDataBaseOperator dBo = new csDataBaseOperator();
        /// <summary>
        /// Writes the enter and exit log entries, keyed by the form's configured title.
        /// </summary>
        private csMakeLog ml = new csMakeLog();

        public fmMemberCareSuggestion()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form for a known customer number and fills the name label from MemberInfor.
        /// strMemberNumber is set even when no row matches; the name label then stays empty and
        /// dataValidate refuses to save.
        /// </summary>
        public fmMemberCareSuggestion(string mNumber)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            strMemberNumber = mNumber;
            // The number goes inside a quoted SQL literal, so sqlQuote doubles any single quote in
            // it.
            string strSql = "SELECT * FROM MemberInfor WHERE 顾客编号 = '";
            strSql += sqlQuote(strMemberNumber)+"'";
            myDataTable = dBo.ExecSQLQuery(strSql);
            if (myDataTable.Rows.Count > 0) tb_MemberName.Text = myDataTable.Rows[0]["顾客姓名"].ToString();
        }
        /// <summary>
        /// One webcam per photo slot. A camera button creates it; capturing, starting the other
        /// slot's camera or closing the form shuts it down.
        /// </summary>
        private WebCamera wcPre;
        private WebCamera wcAfter;
        /// <summary>
        /// Customer number written into the insert. It stays null when the parameterless
        /// constructor is used and no customer is picked, and sqlQuote then turns it into an empty
        /// string.
        /// </summary>
        private string strMemberNumber;
        /// <summary>
        /// Guard that makes the load handler run its body once, even though TextChanged is wired to
        /// the same handler.
        /// </summary>
        private bool formLoaded = false;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_ServiceItem;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_MemberInfor;
        private Janus.Windows.GridEX.EditControls.EditBox rb_After;
        private System.Windows.Forms.Label label10;
        private Janus.Windows.GridEX.EditControls.EditBox rb_Previous;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pb_PhotoPre;
        private System.Windows.Forms.PictureBox pb_PhotoAfter;
        private Janus.Windows.EditControls.UICheckBox chb_Product;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_ProductInfor;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnSave;
        protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private System.Windows.Forms.Label tb_MemberName;
        private System.Windows.Forms.Label tb_ServiceName;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_Time;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_NextTime;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label5;
        private Janus.Windows.GridEX.EditControls.EditBox rb_ParlorCare;
        private Janus.Windows.GridEX.EditControls.EditBox rb_HomeCare;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        protected Janus.Windows.EditControls.UIButton btnCameraPre;
        protected Janus.Windows.EditControls.UIButton btnCapturePre;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee;
        /// <summary>
        /// Hidden box at the same position and size as pb_PhotoPre; its window handle receives the
        /// live preview while the camera runs.
        /// </summary>
        private System.Windows.Forms.PictureBox cb_PhotoPre;
        protected Janus.Windows.EditControls.UIButton btnCaptureAfter;
        protected Janus.Windows.EditControls.UIButton btnCameraAfter;
        /// <summary>
        /// Overlay for the after photo, at the same position and size as pb_PhotoAfter.
        /// </summary>
        private System.Windows.Forms.PictureBox cb_PhotoAfter;
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer component container; the base form then
			// does its own cleanup.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			Janus.Windows.GridEX.GridEXLayout mcc_ServiceItem_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_MemberInfor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_ProductInfor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmMemberCareSuggestion));
			Janus.Windows.GridEX.GridEXLayout mcc_Employee_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.label8 = new System.Windows.Forms.Label();
			this.rb_ParlorCare = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.rb_HomeCare = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.tb_MemberName = new System.Windows.Forms.Label();
			this.tb_ServiceName = new System.Windows.Forms.Label();
			this.dt_Time = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.dt_NextTime = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.label9 = new System.Windows.Forms.Label();
			this.mcc_ServiceItem = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.mcc_MemberInfor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.rb_After = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label10 = new System.Windows.Forms.Label();
			this.rb_Previous = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.pb_PhotoPre = new System.Windows.Forms.PictureBox();
			this.pb_PhotoAfter = new System.Windows.Forms.PictureBox();
			this.chb_Product = new Janus.Windows.EditControls.UICheckBox();
			this.mcc_ProductInfor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.btnSave = new Janus.Windows.EditControls.UIButton();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this.cb_PhotoAfter = new System.Windows.Forms.PictureBox();
			this.btnCaptureAfter = new Janus.Windows.EditControls.UIButton();
			this.btnCameraAfter = new Janus.Windows.EditControls.UIButton();
			this.cb_PhotoPre = new System.Windows.Forms.PictureBox();
			this.mcc_Employee = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.btnCapturePre = new Janus.Windows.EditControls.UIButton();
			this.btnCameraPre = new Janus.Windows.EditControls.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label8.Location = new System.Drawing.Point(432, 22);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 17);
			this.label8.TabIndex = 133;
			this.label8.Text = "服务师：";
			// 
			// rb_ParlorCare
			// 
			this.rb_ParlorCare.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rb_ParlorCare.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rb_ParlorCare.Location = new System.Drawing.Point(408, 208);
			this.rb_ParlorCare.Multiline = true;
			this.rb_ParlorCare.Name = "rb_ParlorCare";
			this.rb_ParlorCare.Size = new System.Drawing.Size(368, 88);
			this.rb_ParlorCare.TabIndex = 11;
			this.rb_ParlorCare.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.rb_ParlorCare.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label4.Location = new System.Drawing.Point(408, 192);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(152, 18);
			this.label4.TabIndex = 130;
			this.label4.Text = "服务详细记录：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label3.Location = new System.Drawing.Point(616, 22);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 17);
			this.label3.TabIndex = 129;
			this.label3.Text = "日 期：";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label17.Location = new System.Drawing.Point(24, 50);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(66, 17);
			this.label17.TabIndex = 128;
			this.label17.Text = "选择项目：";
			// 
			// rb_HomeCare
			// 
			this.rb_HomeCare.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rb_HomeCare.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rb_HomeCare.Location = new System.Drawing.Point(24, 208);
			this.rb_HomeCare.Multiline = true;
			this.rb_HomeCare.Name = "rb_HomeCare";
			this.rb_HomeCare.Size = new System.Drawing.Size(368, 88);
			this.rb_HomeCare.TabIndex = 10;
			this.rb_HomeCare.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.rb_HomeCare.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label5.Location = new System.Drawing.Point(24, 192);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(152, 18);
			this.label5.TabIndex = 188;
			this.label5.Text = "服务进行流程：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(224, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 17);
			this.label2.TabIndex = 194;
			this.label2.Text = "顾客姓名：";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(304, 50);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 17);
			this.label1.TabIndex = 200;
			this.label1.Text = "名称：";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label7.Location = new System.Drawing.Point(24, 22);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(66, 17);
			this.label7.TabIndex = 201;
			this.label7.Text = "选择顾客：";
			// 
			// tb_MemberName
			// 
			this.tb_MemberName.BackColor = System.Drawing.Color.Transparent;
			this.tb_MemberName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tb_MemberName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_MemberName.Location = new System.Drawing.Point(296, 20);
			this.tb_MemberName.Name = "tb_MemberName";
			this.tb_MemberName.Size = new System.Drawing.Size(120, 20);
			this.tb_MemberName.TabIndex = 1;
			this.tb_MemberName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tb_ServiceName
			// 
			this.tb_ServiceName.BackColor = System.Drawing.Color.Transparent;
			this.tb_ServiceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tb_ServiceName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_ServiceName.Location = new System.Drawing.Point(344, 48);
			this.tb_ServiceName.Name = "tb_ServiceName";
			this.tb_ServiceName.Size = new System.Drawing.Size(184, 20);
			this.tb_ServiceName.TabIndex = 6;
			this.tb_ServiceName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dt_Time
			// 
			this.dt_Time.BindableValue = new System.DateTime(2005, 6, 30, 0, 0, 0, 0);
			this.dt_Time.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
			this.dt_Time.DropDownCalendar.Name = "";
			this.dt_Time.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
			this.dt_Time.DropDownCalendar.TabIndex = 0;
			this.dt_Time.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			this.dt_Time.Location = new System.Drawing.Point(664, 20);
			this.dt_Time.Name = "dt_Time";
			this.dt_Time.Size = new System.Drawing.Size(112, 21);
			this.dt_Time.TabIndex = 3;
			this.dt_Time.Value = new System.DateTime(2005, 6, 30, 0, 0, 0, 0);
			this.dt_Time.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			// 
			// dt_NextTime
			// 
			this.dt_NextTime.BindableValue = new System.DateTime(2005, 6, 30, 0, 0, 0, 0);
			this.dt_NextTime.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
			this.dt_NextTime.DropDownCalendar.Name = "";
			this.dt_NextTime.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
			this.dt_NextTime.DropDownCalendar.TabIndex = 0;
			this.dt_NextTime.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			this.dt_NextTime.Location = new System.Drawing.Point(664, 48);
			this.dt_NextTime.Name = "dt_NextTime";
			this.dt_NextTime.Size = new System.Drawing.Size(112, 21);
			this.dt_NextTime.TabIndex = 7;
			this.dt_NextTime.Value = new System.DateTime(2005, 6, 30, 0, 0, 0, 0);
			this.dt_NextTime.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label9.Location = new System.Drawing.Point(552, 50);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(116, 17);
			this.label9.TabIndex = 429;
			this.label9.Text = "建议下次服务日期：";
			// 
			// mcc_ServiceItem
			// 
			this.mcc_ServiceItem.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_ServiceItem.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_ServiceItem_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"编号\"><Caption>" +
				"编号</Caption><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position></" +
				"Column0><Column1 ID=\"名称\"><Caption>名称</Caption><DataMember>名称</DataMember><Key>" +
				"名称</Key><Position>1</Position></Column1><Column2 ID=\"单价\"><Caption>单价</Caption><" +
				"DataMember>单价</DataMember><Key>单价</Key><Position>2</Position></Column2><Column3 ID=\"" +
				"大类\"><Caption>大类</Caption><DataMember>大类</DataMember><Key>大类</Key><Position>3<" +
				"/Position></Column3></Columns><GroupCondition ID=\"\" /><PreviewRow>True</PreviewRo" +
				"w></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><Expan" +
				"dableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><H" +
				"ideSelection>Highlight</HideSelection><DisplayMember>名称</DisplayMember><ValueMember" +
				">名称</ValueMember></GridEXLayoutData>";
			this.mcc_ServiceItem.DesignTimeLayout = mcc_ServiceItem_DesignTimeLayout;
			this.mcc_ServiceItem.DisplayMember = "名称";
			this.mcc_ServiceItem.Location = new System.Drawing.Point(88, 48);
			this.mcc_ServiceItem.Name = "mcc_ServiceItem";
			this.mcc_ServiceItem.Size = new System.Drawing.Size(128, 21);
			this.mcc_ServiceItem.TabIndex = 4;
			this.mcc_ServiceItem.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.mcc_ServiceItem.ValueMember = "名称";
			this.mcc_ServiceItem.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.mcc_ServiceItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_ServiceItem_MouseDown);
			this.mcc_ServiceItem.ValueChanged += new System.EventHandler(this.mcc_ServiceItem_ValueChanged);
			// 
			// mcc_MemberInfor
			// 
			this.mcc_MemberInfor.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_MemberInfor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_MemberInfor_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"顾客编号\"><Caption" +
				">顾客编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValu" +
				"e><EmptyStringValue /><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position>0</Position></C" +
				"olumn0><Column1 ID=\"顾客姓名\"><Caption>顾客姓名</Caption><DataMember>顾客姓名</DataMember><Key" +
				">顾客姓名</Key><Position>1</Position></Column1></Columns><GroupCondition ID=\"\" /><Previ" +
				"ewRow>True</PreviewRow></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>Fa" +
				"lse</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False" +
				"</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>顾客编号</D" +
				"isplayMember><ValueMember>顾客编号</ValueMember></GridEXLayoutData>";
			this.mcc_MemberInfor.DesignTimeLayout = mcc_MemberInfor_DesignTimeLayout;
			this.mcc_MemberInfor.DisplayMember = "顾客编号";
			this.mcc_MemberInfor.Location = new System.Drawing.Point(88, 20);
			this.mcc_MemberInfor.Name = "mcc_MemberInfor";
			this.mcc_MemberInfor.Size = new System.Drawing.Size(128, 21);
			this.mcc_MemberInfor.TabIndex = 0;
			this.mcc_MemberInfor.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.mcc_MemberInfor.ValueMember = "顾客编号";
			this.mcc_MemberInfor.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.mcc_MemberInfor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_MemberInfor_MouseDown);
			this.mcc_MemberInfor.ValueChanged += new System.EventHandler(this.mcc_MemberInfor_ValueChanged);
			// 
			// rb_After
			// 
			this.rb_After.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rb_After.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rb_After.Location = new System.Drawing.Point(408, 96);
			this.rb_After.Multiline = true;
			this.rb_After.Name = "rb_After";
			this.rb_After.Size = new System.Drawing.Size(370, 80);
			this.rb_After.TabIndex = 9;
			this.rb_After.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.rb_After.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label10.Location = new System.Drawing.Point(408, 304);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(152, 18);
			this.label10.TabIndex = 471;
			this.label10.Text = "项目进行后照片：";
			// 
			// rb_Previous
			// 
			this.rb_Previous.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rb_Previous.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rb_Previous.Location = new System.Drawing.Point(24, 96);
			this.rb_Previous.Multiline = true;
			this.rb_Previous.Name = "rb_Previous";
			this.rb_Previous.Size = new System.Drawing.Size(370, 80);
			this.rb_Previous.TabIndex = 8;
			this.rb_Previous.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.rb_Previous.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label11.Location = new System.Drawing.Point(24, 304);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(152, 18);
			this.label11.TabIndex = 470;
			this.label11.Text = "项目进行前照片：";
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label12.Location = new System.Drawing.Point(408, 80);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(152, 18);
			this.label12.TabIndex = 475;
			this.label12.Text = "项目进行后状态：";
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label13.Location = new System.Drawing.Point(24, 80);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(152, 18);
			this.label13.TabIndex = 474;
			this.label13.Text = "项目进行前状态：";
			// 
			// pb_PhotoPre
			// 
			this.pb_PhotoPre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pb_PhotoPre.Location = new System.Drawing.Point(24, 320);
			this.pb_PhotoPre.Name = "pb_PhotoPre";
			this.pb_PhotoPre.Size = new System.Drawing.Size(320, 240);
			this.pb_PhotoPre.TabIndex = 472;
			this.pb_PhotoPre.TabStop = false;
			this.pb_PhotoPre.Click += new System.EventHandler(this.pb_PhotoPre_Click);
			// 
			// pb_PhotoAfter
			// 
			this.pb_PhotoAfter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pb_PhotoAfter.Location = new System.Drawing.Point(408, 320);
			this.pb_PhotoAfter.Name = "pb_PhotoAfter";
			this.pb_PhotoAfter.Size = new System.Drawing.Size(320, 240);
			this.pb_PhotoAfter.TabIndex = 473;
			this.pb_PhotoAfter.TabStop = false;
			this.pb_PhotoAfter.Click += new System.EventHandler(this.pb_PhotoAfter_Click);
			// 
			// chb_Product
			// 
			this.chb_Product.Location = new System.Drawing.Point(224, 47);
			this.chb_Product.Name = "chb_Product";
			this.chb_Product.Size = new System.Drawing.Size(80, 23);
			this.chb_Product.TabIndex = 5;
			this.chb_Product.Text = "选择产品";
			this.chb_Product.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.chb_Product.CheckedChanged += new System.EventHandler(this.chb_Product_CheckedChanged);
			// 
			// mcc_ProductInfor
			// 
			this.mcc_ProductInfor.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_ProductInfor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_ProductInfor_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"产品编号\"><Captio" +
				"n>产品编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><E" +
				"mptyStringValue /><DataMember>产品编号</DataMember><Key>产品编号</Key><Position>0</Position" +
				"></Column0><Column1 ID=\"产品名称\"><Caption>产品名称</Caption><DataMember>产品名称</DataMember" +
				"><Key>产品名称</Key><Position>1</Position></Column1><Column2 ID=\"销售价\"><Caption>销售价</Cap" +
				"tion><DataMember>销售价</DataMember><Key>销售价</Key><Position>2</Position></Column2><Column3 ID" +
				"=\"产品系列\"><Caption>产品系列</Caption><DataMember>产品系列</DataMember><Key>产品系列</Key><Positio" +
				"n>3</Position></Column3><Column4 ID=\"产品类别\"><Caption>产品类别</Caption><DataMember>产品类别</Data" +
				"Member><Key>产品类别</Key><Position>4</Position></Column4></Columns><GroupCondition ID=\"" +
				"\" /><PreviewRow>True</PreviewRow></RootTable><WatermarkImage /><ControlStyle /><A" +
				"llowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVis" +
				"ible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMemb" +
				"er>产品名称</DisplayMember><ValueMember>产品名称</ValueMember></GridEXLayoutData>";
			this.mcc_ProductInfor.DesignTimeLayout = mcc_ProductInfor_DesignTimeLayout;
			this.mcc_ProductInfor.DisplayMember = "产品名称";
			this.mcc_ProductInfor.Location = new System.Drawing.Point(88, 48);
			this.mcc_ProductInfor.Name = "mcc_ProductInfor";
			this.mcc_ProductInfor.Size = new System.Drawing.Size(128, 21);
			this.mcc_ProductInfor.TabIndex = 477;
			this.mcc_ProductInfor.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.mcc_ProductInfor.ValueMember = "产品名称";
			this.mcc_ProductInfor.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.mcc_ProductInfor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_ProductInfor_MouseDown);
			this.mcc_ProductInfor.ValueChanged += new System.EventHandler(this.mcc_ProductInfor_ValueChanged);
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox1.Controls.Add(this.btnSave);
			this.uiGroupBox1.Controls.Add(this.btnExit);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 597);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(826, 40);
			this.uiGroupBox1.TabIndex = 1;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// btnSave
			// 
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
			this.btnSave.Location = new System.Drawing.Point(224, 8);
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
			this.btnExit.Location = new System.Drawing.Point(432, 8);
			this.btnExit.Name = "btnExit";
			this.btnExit.ShowFocusRectangle = false;
			this.btnExit.Size = new System.Drawing.Size(96, 26);
			this.btnExit.TabIndex = 1;
			this.btnExit.Text = "退 出(&E)";
			this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// uiGroupBox2
			// 
			this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox2.Controls.Add(this.cb_PhotoAfter);
			this.uiGroupBox2.Controls.Add(this.btnCaptureAfter);
			this.uiGroupBox2.Controls.Add(this.btnCameraAfter);
			this.uiGroupBox2.Controls.Add(this.cb_PhotoPre);
			this.uiGroupBox2.Controls.Add(this.mcc_Employee);
			this.uiGroupBox2.Controls.Add(this.btnCapturePre);
			this.uiGroupBox2.Controls.Add(this.btnCameraPre);
			this.uiGroupBox2.Controls.Add(this.rb_Previous);
			this.uiGroupBox2.Controls.Add(this.label8);
			this.uiGroupBox2.Controls.Add(this.dt_NextTime);
			this.uiGroupBox2.Controls.Add(this.rb_ParlorCare);
			this.uiGroupBox2.Controls.Add(this.label9);
			this.uiGroupBox2.Controls.Add(this.mcc_MemberInfor);
			this.uiGroupBox2.Controls.Add(this.rb_After);
			this.uiGroupBox2.Controls.Add(this.mcc_ServiceItem);
			this.uiGroupBox2.Controls.Add(this.label12);
			this.uiGroupBox2.Controls.Add(this.rb_HomeCare);
			this.uiGroupBox2.Controls.Add(this.pb_PhotoPre);
			this.uiGroupBox2.Controls.Add(this.label11);
			this.uiGroupBox2.Controls.Add(this.label2);
			this.uiGroupBox2.Controls.Add(this.label4);
			this.uiGroupBox2.Controls.Add(this.label13);
			this.uiGroupBox2.Controls.Add(this.label3);
			this.uiGroupBox2.Controls.Add(this.pb_PhotoAfter);
			this.uiGroupBox2.Controls.Add(this.label5);
			this.uiGroupBox2.Controls.Add(this.mcc_ProductInfor);
			this.uiGroupBox2.Controls.Add(this.label7);
			this.uiGroupBox2.Controls.Add(this.tb_MemberName);
			this.uiGroupBox2.Controls.Add(this.tb_ServiceName);
			this.uiGroupBox2.Controls.Add(this.chb_Product);
			this.uiGroupBox2.Controls.Add(this.dt_Time);
			this.uiGroupBox2.Controls.Add(this.label10);
			this.uiGroupBox2.Controls.Add(this.label17);
			this.uiGroupBox2.Controls.Add(this.label1);
			this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(826, 597);
			this.uiGroupBox2.TabIndex = 0;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// cb_PhotoAfter
			// 
			this.cb_PhotoAfter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cb_PhotoAfter.Location = new System.Drawing.Point(408, 320);
			this.cb_PhotoAfter.Name = "cb_PhotoAfter";
			this.cb_PhotoAfter.Size = new System.Drawing.Size(320, 240);
			this.cb_PhotoAfter.TabIndex = 481;
			this.cb_PhotoAfter.TabStop = false;
			this.cb_PhotoAfter.Visible = false;
			// 
			// btnCaptureAfter
			// 
			this.btnCaptureAfter.ImageSize = new System.Drawing.Size(20, 20);
			this.btnCaptureAfter.Location = new System.Drawing.Point(744, 448);
			this.btnCaptureAfter.Name = "btnCaptureAfter";
			this.btnCaptureAfter.ShowFocusRectangle = false;
			this.btnCaptureAfter.Size = new System.Drawing.Size(48, 26);
			this.btnCaptureAfter.TabIndex = 480;
			this.btnCaptureAfter.Text = "抓图";
			this.btnCaptureAfter.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnCaptureAfter.Click += new System.EventHandler(this.btnCaptureAfter_Click);
			// 
			// btnCameraAfter
			// 
			this.btnCameraAfter.ImageSize = new System.Drawing.Size(20, 20);
			this.btnCameraAfter.Location = new System.Drawing.Point(744, 400);
			this.btnCameraAfter.Name = "btnCameraAfter";
			this.btnCameraAfter.ShowFocusRectangle = false;
			this.btnCameraAfter.Size = new System.Drawing.Size(48, 26);
			this.btnCameraAfter.TabIndex = 479;
			this.btnCameraAfter.Text = "预览";
			this.btnCameraAfter.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnCameraAfter.Click += new System.EventHandler(this.btnCameraAfter_Click);
			// 
			// cb_PhotoPre
			// 
			this.cb_PhotoPre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cb_PhotoPre.Location = new System.Drawing.Point(24, 320);
			this.cb_PhotoPre.Name = "cb_PhotoPre";
			this.cb_PhotoPre.Size = new System.Drawing.Size(320, 240);
			this.cb_PhotoPre.TabIndex = 478;
			this.cb_PhotoPre.TabStop = false;
			this.cb_PhotoPre.Visible = false;
			this.cb_PhotoPre.Paint += new System.Windows.Forms.PaintEventHandler(this.cb_PhotoPre_Paint);
			// 
			// mcc_Employee
			// 
			this.mcc_Employee.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Employee.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_Employee_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工编号\"><Capt" +
				"ion>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</Key><Position>0</Positio" +
				"n><Width>60</Width></Column0><Column1 ID=\"员工姓名\"><Caption>姓名</Caption><DataMember>" +
				"员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position></Column1><Column2 ID=\"工种\"" +
				"><Caption>工种</Caption><DataMember>工种</DataMember><HideWhenGrouped>True</HideWhenGr" +
				"ouped><Key>工种</Key><Position>2</Position><Visible>False</Visible></Column2></Col" +
				"umns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColInd" +
				"ex>2</ColIndex><GroupPrefix /><HeaderCaption /><GroupInterval>Value</GroupInterval" +
				"></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False<" +
				"/AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</Expandable" +
				"Groups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideS" +
				"election><DisplayMember>员工姓名</DisplayMember><ValueMember>员工编号</ValueMember><Visibl" +
				"eRows>12</VisibleRows></GridEXLayoutData>";
			this.mcc_Employee.DesignTimeLayout = mcc_Employee_DesignTimeLayout;
			this.mcc_Employee.DisplayMember = "员工姓名";
			this.mcc_Employee.HoverMode = Janus.Windows.GridEX.HoverMode.Empty;
			this.mcc_Employee.Location = new System.Drawing.Point(488, 20);
			this.mcc_Employee.Name = "mcc_Employee";
			this.mcc_Employee.Size = new System.Drawing.Size(112, 21);
			this.mcc_Employee.TabIndex = 2;
			this.mcc_Employee.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.mcc_Employee.ValueMember = "员工编号";
			this.mcc_Employee.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.mcc_Employee.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_Employee_MouseDown);
			// 
			// btnCapturePre
			// 
			this.btnCapturePre.ImageSize = new System.Drawing.Size(20, 20);
			this.btnCapturePre.Location = new System.Drawing.Point(352, 448);
			this.btnCapturePre.Name = "btnCapturePre";
			this.btnCapturePre.ShowFocusRectangle = false;
			this.btnCapturePre.Size = new System.Drawing.Size(48, 26);
			this.btnCapturePre.TabIndex = 14;
			this.btnCapturePre.Text = "抓图";
			this.btnCapturePre.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnCapturePre.Click += new System.EventHandler(this.btnCapturePre_Click);
			// 
			// btnCameraPre
			// 
			this.btnCameraPre.ImageSize = new System.Drawing.Size(20, 20);
			this.btnCameraPre.Location = new System.Drawing.Point(352, 400);
			this.btnCameraPre.Name = "btnCameraPre";
			this.btnCameraPre.ShowFocusRectangle = false;
			this.btnCameraPre.Size = new System.Drawing.Size(48, 26);
			this.btnCameraPre.TabIndex = 12;
			this.btnCameraPre.Text = "预览";
			this.btnCameraPre.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnCameraPre.Click += new System.EventHandler(this.btnCameraPre_Click);
			// 
			// fmMemberCareSuggestion
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(826, 637);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmMemberCareSuggestion";
			this.Text = "fmMemberCareSuggestion";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.fmMemberCareSuggestion_Closing);
			this.Load += new System.EventHandler(this.fmMemberCareSuggestion_Load);
			this.TextChanged += new System.EventHandler(this.fmMemberCareSuggestion_Load);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Makes a value safe to place between single quotes by doubling each quote, so O'Neil
        /// becomes O''Neil; null gives an empty string. DataTable.Select filters use the same
        /// escaping, which is why mcc_MemberInfor_ValueChanged uses it as well.
        /// </summary>
        private static string sqlQuote(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Wired to both Load and TextChanged. Setting this.Text below raises TextChanged and
        /// re-enters this handler, so formLoaded must be set before that assignment or the body
        /// would run twice.
        /// </summary>
        private void fmMemberCareSuggestion_Load(object sender, System.EventArgs e)
        {
            if (formLoaded) return;
            formLoaded = true;
            this.Text = csBasicConfig.fmMemberCareSuggestion_Text;
            ml.userEnter(csBasicConfig.fmMemberCareSuggestion_Text);
            this.dt_Time.Value = System.DateTime.Now;
            // Suggests a next visit three days out, so a form opened on day 10 proposes day 13.
            this.dt_NextTime.Value = System.DateTime.Now.AddDays(3);
            this.mcc_Employee.DataSource = csBasicConfig.dtEmployeeInfor;
            // Shows the logged-in user as the beautician; the combo displays 员工姓名, so this is
            // matched as a name.
            this.mcc_Employee.Text = csBasicConfig.strUserName;
            this.mcc_MemberInfor.DataSource = csBasicConfig.dtMemberInfor;
            this.mcc_ServiceItem.DataSource = csBasicConfig.dtItemInfor;
            this.mcc_ProductInfor.DataSource = csBasicConfig.dtProductInfor;
            // The product combo sits at the same spot as the service combo; chb_Product decides
            // which of the two is visible.
            this.mcc_ProductInfor.Hide();
        }
        /// <summary>
        /// Returns 1 when a customer name is shown and 0 otherwise, after showing a message. The
        /// customer name is the only field checked.
        /// </summary>
        private int dataValidate()
        {
            if (this.tb_MemberName.Text == "")
            {
                MyMessageBox mb = new MyMessageBox("顾客姓名不能为空！");
                mb.ShowDialog();
                this.tb_MemberName.Focus();
                return 0;
            }
            else return 1;
        }

        /// <summary>
        /// Builds the insert with every value quoted, and stores the dates as the calendar
        /// controls' display text. The photos are saved afterwards because savePhoto finds the new
        /// row as the newest 编号.
        /// </summary>
        private void btn_Save_Click(object sender, System.EventArgs e)
        {
            if (dataValidate() == 1)
            {
                // The column list order must match the order of the values appended below.
                string strSql = " INSERT INTO MemberCareSuggestion ( 顾客编号, 顾客姓名, 项目名称, 美容院护理程序, 家居护理程序, 美容前状态, 美容后状态, 日期, 下次日期, 美容师) VALUES ( '";
                strSql += sqlQuote(strMemberNumber)+"','";
                strSql += sqlQuote(this.tb_MemberName.Text)+"','";
                strSql += sqlQuote(this.tb_ServiceName.Text) +"','";
                strSql += sqlQuote(rb_ParlorCare.Text) + "','";
                strSql += sqlQuote(rb_HomeCare.Text) + "','";
                strSql += sqlQuote(rb_Previous.Text) + "','";
                strSql += sqlQuote(rb_After.Text) + "','";
                strSql += sqlQuote(this.dt_Time.Text) +"','";
                strSql += sqlQuote(this.dt_NextTime.Text)+"','";
                strSql += sqlQuote(this.mcc_Employee.Text)+"')";
                dBo.ExecSQLNonQuery(strSql);
                this.savePhoto(strMemberNumber);
                MyMessageBox mb = new MyMessageBox("您输入的数据已经保存");
                mb.ShowDialog();
            }
        }

        /// <summary>
        /// Logs the exit before closing; the Closing handler then shuts down any running webcam.
        /// </summary>
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            ml.userOut(csBasicConfig.fmMemberCareSuggestion_Text);
            this.Close();
        }
        /// <summary>
        /// Loads a JPEG into the before slot. An image larger than the box in both width and height
        /// is stretched to exactly the box size, without keeping its aspect ratio: 640x480 becomes
        /// 320x240, while 1000x200 is kept as is because its height is not larger. Cancelling the
        /// dialog clears the slot.
        /// </summary>
        private void pb_PhotoPre_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "照片文件 ( jpg jpeg )|*.jpg;*.jpeg";
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileInfo photoFile = new System.IO.FileInfo(openDialog.FileName);
                System.Drawing.Bitmap photo = new Bitmap(photoFile.OpenRead());
                if ((photo.Width > this.pb_PhotoPre.Size.Width) && (photo.Height > this.pb_PhotoPre.Size.Height))
                {
                    System.Drawing.Bitmap pp2 = new Bitmap(photo, new Size(this.pb_PhotoPre.Size.Width, this.pb_PhotoPre.Size.Height));
                    this.pb_PhotoPre.Image = pp2;
                }
                else this.pb_PhotoPre.Image = photo;
            }
            else this.pb_PhotoPre.Image = null;
            openDialog.Dispose();
        }
        /// <summary>
        /// Same as the before-photo picker, except that cancelling keeps the current image.
        /// </summary>
        private void pb_PhotoAfter_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "照片文件 ( jpg jpeg )|*.jpg;*.jpeg";
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileInfo photoFile = new System.IO.FileInfo(openDialog.FileName);
               System.Drawing.Bitmap photo = new System.Drawing.Bitmap(photoFile.OpenRead());
                if ((photo.Width > this.pb_PhotoAfter.Size.Width) && (photo.Height > this.pb_PhotoAfter.Size.Height))
                {
                    System.Drawing.Bitmap pp2 = new Bitmap(photo, new Size(this.pb_PhotoAfter.Size.Width, this.pb_PhotoAfter.Size.Height));
                    this.pb_PhotoAfter.Image = pp2;
                }
                else  this.pb_PhotoAfter.Image = photo;
            }
            openDialog.Dispose();
        }
        /// <summary>
        /// Reads back the newest MemberCareSuggestion row and depends on the insert just made, so
        /// at least one row exists. It sets the photo columns on that row and sends the change back
        /// through UpdateDataSource, using the same SELECT.
        /// </summary>
        private void savePhoto(string number)
        {
            string strSql = "SELECT Top 1 * FROM MemberCareSuggestion ORDER BY 编号 DESC";
            DataTable dt = dBo.ExecSQLQuery(strSql);
            DataRow dr = dt.Rows[0];
            MemoryStream ms_orig1 = new MemoryStream();
            MemoryStream ms_orig2 = new MemoryStream();
            // A column is set only when its slot holds an image, so an empty slot leaves that
            // column as the insert left it.
            if (pb_PhotoPre.Image != null)
            {
                // Both file and webcam images are re-encoded as JPEG, whatever their source
                // format.
                this.pb_PhotoPre.Image.Save(ms_orig1, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] imageB1 = ms_orig1.ToArray();
                dr["美容前照片"] = imageB1;
            }
            if (pb_PhotoAfter.Image != null)
            {
                this.pb_PhotoAfter.Image.Save(ms_orig2, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] imageB2 = ms_orig2.ToArray();
                dr["美容后照片"] = imageB2;
            }
            dBo.UpdateDataSource(dt, strSql);
        }

        /// <summary>
        /// Clicking the combo opens the customer picker. The chosen row comes back through the
        /// eventSendItemInfor event into SelectMemberRow.
        /// </summary>
        private void mcc_MemberInfor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            fmMemberSelect fmMemberSelect = new fmMemberSelect();
            fmMemberSelect.eventSendItemInfor += new elvetra.fmMemberSelect.SendItemInfor(this.SelectMemberRow);
            fmMemberSelect.ShowDialog(this);
        }
        /// <summary>
        /// Setting Value raises mcc_MemberInfor_ValueChanged, which updates strMemberNumber; a null
        /// row only clears the combo text.
        /// </summary>
        private void SelectMemberRow(DataRow drItem)
        {
            if (drItem != null)
            {
                this.mcc_MemberInfor.Value = drItem["顾客编号"].ToString();
                this.tb_MemberName.Text = drItem["顾客姓名"].ToString();
            }
            else mcc_MemberInfor.Text = "";
        }
        /// <summary>
        /// Looks up the selected number in the cached customer table. With no match the name is
        /// cleared, which blocks saving, but strMemberNumber keeps its previous value.
        /// </summary>
        private void mcc_MemberInfor_ValueChanged(object sender, System.EventArgs e)
        {
            DataRow[] drArray = csBasicConfig.dtMemberInfor.Select("顾客编号 ='"+sqlQuote(Convert.ToString(this.mcc_MemberInfor.Value))+"'");
            if (drArray.Length > 0)
            {
                this.tb_MemberName.Text = drArray[0]["顾客姓名"].ToString();
                this.strMemberNumber = drArray[0]["顾客编号"].ToString();
            }
            else this.tb_MemberName.Text = "";
        }

        private void mcc_Employee_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            fmEmployeeSelect fmEmployeeSelect = new fmEmployeeSelect();
            fmEmployeeSelect.eventSendItemInfor += new elvetra.fmEmployeeSelect.SendItemInfor(this.SelectServiceBeauticianRow);
            fmEmployeeSelect.ShowDialog(this);
        }
        /// <summary>
        /// Only the employee name is kept, and the save stores mcc_Employee.Text, so the name
        /// rather than the employee number reaches the database.
        /// </summary>
        private void SelectServiceBeauticianRow(DataRow drItem)
        {
            if (drItem != null)
            {
                this.mcc_Employee.Text = drItem["员工姓名"].ToString();
            }
            else this.mcc_Employee.Text = "";
        }

        /// <summary>
        /// Switches between service and product entry. Both branches clear tb_ServiceName so that
        /// an earlier choice is not saved under the other kind.
        /// </summary>
        private void chb_Product_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chb_Product.Checked == true)
            {
                this.mcc_ServiceItem.Hide();
                this.tb_ServiceName.Text = "";
                this.mcc_ProductInfor.Show();
            }
            else
            {
                this.mcc_ServiceItem.Show();
                this.tb_ServiceName.Text = "";
                this.mcc_ProductInfor.Hide();

            }
        }

        private void mcc_ServiceItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            fmServiceItemSelect fmServiceItemSelect = new fmServiceItemSelect();
            fmServiceItemSelect.eventSendItemInfor += new elvetra.fmServiceItemSelect.SendItemInfor(this.SelectItemRow);
            fmServiceItemSelect.ShowDialog(this);
        }
        /// <summary>
        /// Setting Value raises mcc_ServiceItem_ValueChanged, which copies the number into the
        /// label. The name is assigned afterwards, so the label ends up holding the name.
        /// </summary>
        private void SelectItemRow(DataRow drItem)
        {
            if (drItem != null)
            {
                this.mcc_ServiceItem.Value = drItem["编号"].ToString();
                this.tb_ServiceName.Text = drItem["名称"].ToString();
            }
        }

        /// <summary>
        /// Mirrors the combo value into the label; ValueMember is 名称, so a selection made in the
        /// drop-down shows its name.
        /// </summary>
        private void mcc_ServiceItem_ValueChanged(object sender, System.EventArgs e)
        {
            this.tb_ServiceName.Text = Convert.ToString(this.mcc_ServiceItem.Value);
        }

        private void mcc_ProductInfor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            fmProductItemSelect fmProductItemSelect = new fmProductItemSelect();
            fmProductItemSelect.eventSendItemInfor += new elvetra.fmProductItemSelect.SendItemInfor(this.SelectProductRow);
            fmProductItemSelect.ShowDialog(this);
        }
        private void SelectProductRow(DataRow drItem)
        {
            if (drItem != null)
            {
                this.mcc_ServiceItem.Value = drItem["产品编号"].ToString();
                // Assigned after the Value change, so the label ends up with the product name and
                // not the number copied in by the ValueChanged handler.
                this.tb_ServiceName.Text = drItem["产品名称"].ToString();
            }
        }

        private void mcc_ProductInfor_ValueChanged(object sender, System.EventArgs e)
        {
            this.tb_ServiceName.Text = Convert.ToString(this.mcc_ProductInfor.Value);
        }

        /// <summary>
        /// Shuts down any webcam still running when the form closes.
        /// </summary>
        private void fmMemberCareSuggestion_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (wcPre != null) wcPre.CloseWebcam();
            if (wcAfter != null) wcAfter.CloseWebcam();
        }

        /// <summary>
        /// Starts the before-photo preview at the picture box's size. It disposes the current image
        /// first, which releases a file loaded by Image.FromFile so the next capture can overwrite
        /// it. Closing the after-slot camera keeps only one camera live at a time.
        /// </summary>
        private void btnCameraPre_Click(object sender, System.EventArgs e)
        {
            if (this.pb_PhotoPre.Image != null) { this.pb_PhotoPre.Image.Dispose(); this.pb_PhotoPre.Image = null; }
            if (wcAfter != null) wcAfter.CloseWebcam();
            this.cb_PhotoPre.Visible = true;
            wcPre = new WebCamera(this.cb_PhotoPre.Handle, this.pb_PhotoPre.Width, this.pb_PhotoPre.Height);
            wcPre.StartWebCam();
        }
        /// <summary>
        /// Does nothing unless a preview was started first. It writes the frame to MCS01.bmp, a
        /// path relative to the working directory, stops the camera, hides the overlay and shows
        /// the saved file.
        /// </summary>
        private void btnCapturePre_Click(object sender, System.EventArgs e)
        {
            if (wcPre == null) return;
            wcPre.CaptureImage("MCS01.bmp");
            wcPre.CloseWebcam();
            this.cb_PhotoPre.Visible = false;
            this.pb_PhotoPre.Image = System.Drawing.Image.FromFile("MCS01.bmp");
        }

        /// <summary>
        /// Mirror of btnCameraPre_Click for the after slot; it closes the before-slot camera first.
        /// </summary>
        private void btnCameraAfter_Click(object sender, System.EventArgs e)
        {
            if (this.pb_PhotoAfter.Image != null) { this.pb_PhotoAfter.Image.Dispose(); this.pb_PhotoAfter.Image = null; }
            if (wcPre != null) wcPre.CloseWebcam();
            this.cb_PhotoAfter.Visible = true;
            wcAfter = new WebCamera(this.cb_PhotoAfter.Handle, this.pb_PhotoAfter.Width, this.pb_PhotoAfter.Height);
            wcAfter.StartWebCam();
        }

        /// <summary>
        /// Mirror of btnCapturePre_Click, using MCS02.bmp so that the two slots never share a file.
        /// </summary>
        private void btnCaptureAfter_Click(object sender, System.EventArgs e)
        {
            if (wcAfter == null) return;
            wcAfter.CaptureImage("MCS02.bmp");
            wcAfter.CloseWebcam();
            this.cb_PhotoAfter.Visible = false;
            this.pb_PhotoAfter.Image = System.Drawing.Image.FromFile("MCS02.bmp");
        }

        private void cb_PhotoPre_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }
	}
}
