/*
 * Edits the service-item table held in csBasicConfig.dtItemInfor through a grid and a panel of
 * input boxes. dataRefresh binds the grid to that shared table and clears the panel into
 * new-record mode (isNew = 1). A mouse-up on the grid copies the current row into the panel and
 * switches to edit mode (isNew = 0). Save validates the panel, writes it into a new or the
 * selected DataRow, and sends the table to the database through dBo.UpdateDataSource. Delete and
 * export each depend on one character of csBasicConfig.strUserPower, and a successful save or a
 * confirmed delete ends in dataRefresh.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
namespace elvetra
{
	public class fmServiceInforSetting : elvetra.fmBaseForm
	{
		public fmServiceInforSetting()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

        public fmServiceInforSetting(fmMain f)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            fatherForm = f;
        }

        /// <summary>
        /// 1 while the panel describes a row not yet in the table, 0 after a grid row was loaded;
        /// save uses it to choose between NewRow plus Rows.Add and overwriting myDataRow, and to
        /// decide whether the duplicate checks run.
        /// </summary>
        private int isNew;
		private System.Data.DataTable myDataTable=new DataTable();
        /// <summary>
        /// Currency manager for myDataTable; its Position is used as the row index into
        /// myDataTable.Rows for loading and deleting, and is -1 when there is no current row.
        /// </summary>
        private System.Windows.Forms.BindingManagerBase myBind;
		private fmMain fatherForm;
        /// <summary>
        /// Row being edited; set by the grid mouse-up in edit mode, or by NewRow during a save in
        /// new mode.
        /// </summary>
        private DataRow myDataRow;
		private csDataBaseOperator dBo=new csDataBaseOperator();
        private csMakeLog ml = new csMakeLog();

        /// <summary>
        /// Select command passed with the table to UpdateDataSource on every save and delete.
        /// </summary>
        string strUpdateSql = "SELECT * FROM ItemInfor";
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_ItemClass;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Name;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Number;
        private Label label28;
        private Label label33;      
		private Janus.Windows.EditControls.UICheckBox cb_ServiceDeduct;
        private Janus.Windows.EditControls.UICheckBox cb_AssistantDeduct;
        private Janus.Windows.EditControls.UICheckBox cb_SecondAssistantDeduct;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnDelete;
        protected Janus.Windows.EditControls.UIButton btnSave;
        protected Janus.Windows.EditControls.UIButton btnNew;
        protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		private Label label1;
        private Label label34;
        protected Janus.Windows.EditControls.UIButton btnExport;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_ThirdAssistantDeduct;
        private Janus.Windows.EditControls.UICheckBox cb_ThirdAssistantDeduct;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_FourAssistantDeduct;
        private Janus.Windows.EditControls.UICheckBox cb_FourAssistantDeduct;
        private Label label41;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
        private Label label43;
        private Label label27;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Other;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_SecondAssistantDeduct;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_AssistantDeduct;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_ServiceDeduct;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Price;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Intro;
        private Label lbS1;
        private Label lbS2;
        private Label lbS3;
        private Label lbS5;
        private Label lbS4;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_ServiceNameDeduct;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_AssistantNameDeduct;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_SecondAssistantNameDeduct;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_ThirdAssistantNameDeduct;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_FourAssistantNameDeduct;
        private Janus.Windows.EditControls.UICheckBox cb_Point;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_MemberPrice;
        private Label label7;
        private System.ComponentModel.Container components = null;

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
            Janus.Windows.GridEX.GridEXLayout mcc_ItemClass_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmServiceInforSetting));
            this.cb_SecondAssistantDeduct = new Janus.Windows.EditControls.UICheckBox();
            this.cb_AssistantDeduct = new Janus.Windows.EditControls.UICheckBox();
            this.cb_ServiceDeduct = new Janus.Windows.EditControls.UICheckBox();
            this.tb_Price = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tb_Other = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label27 = new System.Windows.Forms.Label();
            this.mcc_ItemClass = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.tb_Name = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Number = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tb_SecondAssistantDeduct = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tb_AssistantDeduct = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tb_ServiceDeduct = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lbS1 = new System.Windows.Forms.Label();
            this.lbS2 = new System.Windows.Forms.Label();
            this.lbS3 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label43 = new System.Windows.Forms.Label();
            this.tb_Intro = new Janus.Windows.GridEX.EditControls.EditBox();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnExport = new Janus.Windows.EditControls.UIButton();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnNew = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.cb_FourAssistantDeduct = new Janus.Windows.EditControls.UICheckBox();
            this.cb_ThirdAssistantDeduct = new Janus.Windows.EditControls.UICheckBox();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.tb_MemberPrice = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cb_Point = new Janus.Windows.EditControls.UICheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_FourAssistantNameDeduct = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_ThirdAssistantNameDeduct = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_SecondAssistantNameDeduct = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_AssistantNameDeduct = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_ServiceNameDeduct = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tb_FourAssistantDeduct = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.lbS5 = new System.Windows.Forms.Label();
            this.tb_ThirdAssistantDeduct = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.lbS4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_SecondAssistantDeduct
            // 
            this.cb_SecondAssistantDeduct.Location = new System.Drawing.Point(256, 168);
            this.cb_SecondAssistantDeduct.Name = "cb_SecondAssistantDeduct";
            this.cb_SecondAssistantDeduct.Size = new System.Drawing.Size(148, 23);
            this.cb_SecondAssistantDeduct.TabIndex = 12;
            this.cb_SecondAssistantDeduct.Text = "关联员工提成比例";
            this.cb_SecondAssistantDeduct.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // cb_AssistantDeduct
            // 
            this.cb_AssistantDeduct.Location = new System.Drawing.Point(488, 176);
            this.cb_AssistantDeduct.Name = "cb_AssistantDeduct";
            this.cb_AssistantDeduct.Size = new System.Drawing.Size(148, 23);
            this.cb_AssistantDeduct.TabIndex = 10;
            this.cb_AssistantDeduct.Text = "关联员工提成比例";
            this.cb_AssistantDeduct.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // cb_ServiceDeduct
            // 
            this.cb_ServiceDeduct.Location = new System.Drawing.Point(256, 144);
            this.cb_ServiceDeduct.Name = "cb_ServiceDeduct";
            this.cb_ServiceDeduct.Size = new System.Drawing.Size(128, 23);
            this.cb_ServiceDeduct.TabIndex = 8;
            this.cb_ServiceDeduct.Text = "关联员工提成比例";
            this.cb_ServiceDeduct.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // tb_Price
            // 
            this.tb_Price.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Price.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Price.DecimalDigits = 2;
            this.tb_Price.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.StandardNumber;
            this.tb_Price.Location = new System.Drawing.Point(480, 40);
            this.tb_Price.Name = "tb_Price";
            this.tb_Price.Size = new System.Drawing.Size(96, 21);
            this.tb_Price.TabIndex = 6;
            this.tb_Price.Text = "0";
            this.tb_Price.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Price.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_Price.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.tb_Price.Leave += new System.EventHandler(this.tb_Price_Leave);
            // 
            // tb_Other
            // 
            this.tb_Other.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Other.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Other.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Other.Location = new System.Drawing.Point(88, 118);
            this.tb_Other.MaxLength = 120;
            this.tb_Other.Multiline = true;
            this.tb_Other.Name = "tb_Other";
            this.tb_Other.Size = new System.Drawing.Size(232, 48);
            this.tb_Other.TabIndex = 13;
            this.tb_Other.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Other.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.Location = new System.Drawing.Point(24, 120);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(66, 17);
            this.label27.TabIndex = 166;
            this.label27.Text = "相关事项：";
            // 
            // mcc_ItemClass
            // 
            this.mcc_ItemClass.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_ItemClass.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_ItemClass.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcc_ItemClass_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"名称\"><Caption>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><Position>0</Position></Column0></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>名称</DisplayMember><ValueMember>名称</ValueMember></GridEXLayoutData>";
            this.mcc_ItemClass.DesignTimeLayout = mcc_ItemClass_DesignTimeLayout;
            this.mcc_ItemClass.DisplayMember = "名称";
            this.mcc_ItemClass.Location = new System.Drawing.Point(480, 15);
            this.mcc_ItemClass.Name = "mcc_ItemClass";
            this.mcc_ItemClass.Size = new System.Drawing.Size(96, 21);
            this.mcc_ItemClass.TabIndex = 4;
            this.mcc_ItemClass.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_ItemClass.ValueMember = "名称";
            this.mcc_ItemClass.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.mcc_ItemClass.DropDown += new System.EventHandler(this.mcc_ItemClass_DropDown);
            // 
            // tb_Name
            // 
            this.tb_Name.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Name.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Name.BackColor = System.Drawing.Color.Lavender;
            this.tb_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Name.Location = new System.Drawing.Point(264, 15);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(160, 21);
            this.tb_Name.TabIndex = 2;
            this.tb_Name.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Name.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // tb_Number
            // 
            this.tb_Number.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Number.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Number.BackColor = System.Drawing.Color.Lavender;
            this.tb_Number.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Number.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_Number.Location = new System.Drawing.Point(88, 15);
            this.tb_Number.Name = "tb_Number";
            this.tb_Number.Size = new System.Drawing.Size(96, 21);
            this.tb_Number.TabIndex = 1;
            this.tb_Number.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Number.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.Location = new System.Drawing.Point(200, 17);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(66, 17);
            this.label28.TabIndex = 33;
            this.label28.Text = "项目名称：";
            // 
            // tb_SecondAssistantDeduct
            // 
            this.tb_SecondAssistantDeduct.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_SecondAssistantDeduct.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_SecondAssistantDeduct.DecimalDigits = 3;
            this.tb_SecondAssistantDeduct.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.StandardNumber;
            this.tb_SecondAssistantDeduct.Location = new System.Drawing.Point(480, 66);
            this.tb_SecondAssistantDeduct.Name = "tb_SecondAssistantDeduct";
            this.tb_SecondAssistantDeduct.Size = new System.Drawing.Size(96, 21);
            this.tb_SecondAssistantDeduct.TabIndex = 11;
            this.tb_SecondAssistantDeduct.Text = "0";
            this.tb_SecondAssistantDeduct.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_SecondAssistantDeduct.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_SecondAssistantDeduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // tb_AssistantDeduct
            // 
            this.tb_AssistantDeduct.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_AssistantDeduct.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_AssistantDeduct.DecimalDigits = 3;
            this.tb_AssistantDeduct.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.StandardNumber;
            this.tb_AssistantDeduct.Location = new System.Drawing.Point(88, 66);
            this.tb_AssistantDeduct.Name = "tb_AssistantDeduct";
            this.tb_AssistantDeduct.Size = new System.Drawing.Size(96, 21);
            this.tb_AssistantDeduct.TabIndex = 9;
            this.tb_AssistantDeduct.Text = "0";
            this.tb_AssistantDeduct.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_AssistantDeduct.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_AssistantDeduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // tb_ServiceDeduct
            // 
            this.tb_ServiceDeduct.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_ServiceDeduct.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_ServiceDeduct.DecimalDigits = 3;
            this.tb_ServiceDeduct.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.StandardNumber;
            this.tb_ServiceDeduct.Location = new System.Drawing.Point(88, 40);
            this.tb_ServiceDeduct.Name = "tb_ServiceDeduct";
            this.tb_ServiceDeduct.Size = new System.Drawing.Size(96, 21);
            this.tb_ServiceDeduct.TabIndex = 7;
            this.tb_ServiceDeduct.Text = "0";
            this.tb_ServiceDeduct.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_ServiceDeduct.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_ServiceDeduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Location = new System.Drawing.Point(434, 17);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(48, 17);
            this.label33.TabIndex = 31;
            this.label33.Text = "大 类：";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.Location = new System.Drawing.Point(24, 17);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(66, 17);
            this.label34.TabIndex = 32;
            this.label34.Text = "项目编号：";
            // 
            // lbS1
            // 
            this.lbS1.AutoSize = true;
            this.lbS1.BackColor = System.Drawing.Color.Transparent;
            this.lbS1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbS1.Location = new System.Drawing.Point(11, 42);
            this.lbS1.Name = "lbS1";
            this.lbS1.Size = new System.Drawing.Size(79, 17);
            this.lbS1.TabIndex = 146;
            this.lbS1.Text = "服务师提成：";
            this.lbS1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbS2
            // 
            this.lbS2.AutoSize = true;
            this.lbS2.BackColor = System.Drawing.Color.Transparent;
            this.lbS2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbS2.Location = new System.Drawing.Point(24, 68);
            this.lbS2.Name = "lbS2";
            this.lbS2.Size = new System.Drawing.Size(66, 17);
            this.lbS2.TabIndex = 158;
            this.lbS2.Text = "助理提成：";
            this.lbS2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbS3
            // 
            this.lbS3.AutoSize = true;
            this.lbS3.BackColor = System.Drawing.Color.Transparent;
            this.lbS3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbS3.Location = new System.Drawing.Point(392, 68);
            this.lbS3.Name = "lbS3";
            this.lbS3.Size = new System.Drawing.Size(91, 17);
            this.lbS3.TabIndex = 160;
            this.lbS3.Text = "第二助理提成：";
            this.lbS3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Location = new System.Drawing.Point(432, 42);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(48, 17);
            this.label41.TabIndex = 55;
            this.label41.Text = "单 价：";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Memo
            // 
            this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Memo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Memo.Location = new System.Drawing.Point(88, 168);
            this.tb_Memo.MaxLength = 100;
            this.tb_Memo.Multiline = true;
            this.tb_Memo.Name = "tb_Memo";
            this.tb_Memo.Size = new System.Drawing.Size(728, 32);
            this.tb_Memo.TabIndex = 14;
            this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label43.Location = new System.Drawing.Point(42, 168);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(48, 17);
            this.label43.TabIndex = 45;
            this.label43.Text = "备 注：";
            // 
            // tb_Intro
            // 
            this.tb_Intro.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Intro.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Intro.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Intro.Location = new System.Drawing.Point(384, 118);
            this.tb_Intro.Multiline = true;
            this.tb_Intro.Name = "tb_Intro";
            this.tb_Intro.Size = new System.Drawing.Size(424, 48);
            this.tb_Intro.TabIndex = 15;
            this.tb_Intro.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Intro.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>ItemInfor</Caption><Columns Collection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Width>47</Width></Column0><Column1 ID=\"名称\"><Caption>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><Position>1</Position><Width>176</Width></Column1><Column2 ID=\"大类\"><Caption>大类</Caption><DataMember>大类</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>大类</Key><Position>2</Position><Visible>False</Visible><Width>65</Width></Column2><Column3 ID=\"是否积分\"><Caption>是否积分</Caption><ColumnType>CheckBox</ColumnType><DataMember>是否积分</DataMember><EditType>CheckBox</EditType><Key>是否积分</Key><Position>3</Position><Width>61</Width></Column3><Column4 ID=\"单价\"><Caption>单价</Caption><DataMember>单价</DataMember><Key>单价</Key><Position>4</Position><Width>56</Width></Column4><Column5 ID=\"会员价\"><Caption>会员价</Caption><DataMember>会员价</DataMember><Key>会员价</Key><Position>5</Position><Width>53</Width></Column5><Column6 ID=\"拼音码\"><Caption>拼音码</Caption><DataMember>拼音码</DataMember><Key>拼音码</Key><Position>21</Position><Width>52</Width></Column6><Column7 ID=\"服务师提成\"><Caption>服务师提成</Caption><DataMember>服务师提成</DataMember><Key>服务师提成</Key><Position>6</Position><Width>73</Width></Column7><Column8 ID=\"服务师点客\"><Caption>服务师点客</Caption><DataMember>服务师点客</DataMember><Key>服务师点客</Key><Position>7</Position><Width>73</Width></Column8><Column9 ID=\"服务师提乘\"><Caption>关联</Caption><ColumnType>CheckBox</ColumnType><DataMember>服务师提乘</DataMember><EditType>CheckBox</EditType><Key>服务师提乘</Key><Position>8</Position><Visible>False</Visible><Width>37</Width></Column9><Column10 ID=\"助理提成\"><Caption>助理提成</Caption><DataMember>助理提成</DataMember><Key>助理提成</Key><Position>9</Position><Width>62</Width></Column10><Column11 ID=\"助理点客\"><Caption>助理点客</Caption><DataMember>助理点客</DataMember><Key>助理点客</Key><Position>10</Position><Width>60</Width></Column11><Column12 ID=\"助理提乘\"><Caption>关联</Caption><ColumnType>CheckBox</ColumnType><DataMember>助理提乘</DataMember><EditType>CheckBox</EditType><Key>助理提乘</Key><Position>11</Position><Visible>False</Visible><Width>34</Width></Column12><Column13 ID=\"第二助理提成\"><Caption>第二助理提成</Caption><DataMember>第二助理提成</DataMember><Key>第二助理提成</Key><Position>12</Position><Width>83</Width></Column13><Column14 ID=\"第二助理点客\"><Caption>第二助理点客</Caption><DataMember>第二助理点客</DataMember><Key>第二助理点客</Key><Position>13</Position><Width>87</Width></Column14><Column15 ID=\"第二助理提乘\"><Caption>关联</Caption><ColumnType>CheckBox</ColumnType><DataMember>第二助理提乘</DataMember><EditType>CheckBox</EditType><Key>第二助理提乘</Key><Position>14</Position><Visible>False</Visible><Width>36</Width></Column15><Column16 ID=\"第三助理提成\"><Caption>第三助理提成</Caption><DataMember>第三助理提成</DataMember><Key>第三助理提成</Key><Position>15</Position><Width>87</Width></Column16><Column17 ID=\"第三助理点客\"><Caption>第三助理点客</Caption><DataMember>第三助理点客</DataMember><Key>第三助理点客</Key><Position>16</Position><Width>86</Width></Column17><Column18 ID=\"第三助理提乘\"><Caption>关联</Caption><ColumnType>CheckBox</ColumnType><DataMember>第三助理提乘</DataMember><Key>第三助理提乘</Key><Position>17</Position><Visible>False</Visible><Width>36</Width></Column18><Column19 ID=\"第四助理提成\"><Caption>第四助理提成</Caption><DataMember>第四助理提成</DataMember><Key>第四助理提成</Key><Position>18</Position><Width>85</Width></Column19><Column20 ID=\"第四助理点客\"><Caption>第四助理点客</Caption><DataMember>第四助理点客</DataMember><Key>第四助理点客</Key><Position>19</Position><Width>86</Width></Column20><Column21 ID=\"第四助理提乘\"><Caption>关联</Caption><ColumnType>CheckBox</ColumnType><DataMember>第四助理提乘</DataMember><EditType>CheckBox</EditType><Key>第四助理提乘</Key><Position>20</Position><Visible>False</Visible><Width>40</Width></Column21><Column22 ID=\"相关事项\"><Caption>相关事项</Caption><DataMember>相关事项</DataMember><Key>相关事项</Key><Position>22</Position><Width>67</Width></Column22><Column23 ID=\"项目简介\"><Caption>项目简介</Caption><DataMember>项目简介</DataMember><Key>项目简介</Key><Position>23</Position><Width>84</Width></Column23><Column24 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>24</Position></Column24></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>2</ColIndex></Group0></Groups><Key>ItemInfor</Key></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridEX1.FilterRowInfoText = "请输入查询内容";
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(818, 369);
            this.gridEX1.TabIndex = 199;
            this.gridEX1.TabStop = false;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnExport);
            this.uiGroupBox1.Controls.Add(this.btnDelete);
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnNew);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 577);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(818, 56);
            this.uiGroupBox1.TabIndex = 200;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnExport
            // 
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExport.Location = new System.Drawing.Point(112, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.ShowFocusRectangle = false;
            this.btnExport.Size = new System.Drawing.Size(88, 26);
            this.btnExport.TabIndex = 175;
            this.btnExport.Text = "导 出";
            this.btnExport.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDelete.Location = new System.Drawing.Point(428, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShowFocusRectangle = false;
            this.btnDelete.Size = new System.Drawing.Size(96, 26);
            this.btnDelete.TabIndex = 169;
            this.btnDelete.Text = "删 除(&D)";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnDelete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(320, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 26);
            this.btnSave.TabIndex = 170;
            this.btnSave.Text = "保 存(&S)";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSave.Click += new System.EventHandler(this.btn_Modify_Click);
            // 
            // btnNew
            // 
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageSize = new System.Drawing.Size(20, 20);
            this.btnNew.Location = new System.Drawing.Point(212, 8);
            this.btnNew.Name = "btnNew";
            this.btnNew.ShowFocusRectangle = false;
            this.btnNew.Size = new System.Drawing.Size(96, 26);
            this.btnNew.TabIndex = 172;
            this.btnNew.Text = "新 增(&A)";
            this.btnNew.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnNew.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(536, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 26);
            this.btnExit.TabIndex = 171;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.gridEX1);
            this.uiGroupBox2.Controls.Add(this.cb_SecondAssistantDeduct);
            this.uiGroupBox2.Controls.Add(this.cb_FourAssistantDeduct);
            this.uiGroupBox2.Controls.Add(this.cb_ServiceDeduct);
            this.uiGroupBox2.Controls.Add(this.cb_ThirdAssistantDeduct);
            this.uiGroupBox2.Controls.Add(this.cb_AssistantDeduct);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 208);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(818, 369);
            this.uiGroupBox2.TabIndex = 201;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // cb_FourAssistantDeduct
            // 
            this.cb_FourAssistantDeduct.Location = new System.Drawing.Point(256, 192);
            this.cb_FourAssistantDeduct.Name = "cb_FourAssistantDeduct";
            this.cb_FourAssistantDeduct.Size = new System.Drawing.Size(148, 23);
            this.cb_FourAssistantDeduct.TabIndex = 176;
            this.cb_FourAssistantDeduct.Text = "关联员工提成比例";
            this.cb_FourAssistantDeduct.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // cb_ThirdAssistantDeduct
            // 
            this.cb_ThirdAssistantDeduct.Location = new System.Drawing.Point(488, 200);
            this.cb_ThirdAssistantDeduct.Name = "cb_ThirdAssistantDeduct";
            this.cb_ThirdAssistantDeduct.Size = new System.Drawing.Size(148, 23);
            this.cb_ThirdAssistantDeduct.TabIndex = 173;
            this.cb_ThirdAssistantDeduct.Text = "关联员工提成比例";
            this.cb_ThirdAssistantDeduct.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.tb_MemberPrice);
            this.uiGroupBox3.Controls.Add(this.label7);
            this.uiGroupBox3.Controls.Add(this.cb_Point);
            this.uiGroupBox3.Controls.Add(this.label6);
            this.uiGroupBox3.Controls.Add(this.tb_FourAssistantNameDeduct);
            this.uiGroupBox3.Controls.Add(this.label5);
            this.uiGroupBox3.Controls.Add(this.tb_ThirdAssistantNameDeduct);
            this.uiGroupBox3.Controls.Add(this.label4);
            this.uiGroupBox3.Controls.Add(this.tb_SecondAssistantNameDeduct);
            this.uiGroupBox3.Controls.Add(this.label3);
            this.uiGroupBox3.Controls.Add(this.tb_AssistantNameDeduct);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.tb_ServiceNameDeduct);
            this.uiGroupBox3.Controls.Add(this.tb_FourAssistantDeduct);
            this.uiGroupBox3.Controls.Add(this.lbS5);
            this.uiGroupBox3.Controls.Add(this.tb_ThirdAssistantDeduct);
            this.uiGroupBox3.Controls.Add(this.lbS4);
            this.uiGroupBox3.Controls.Add(this.tb_SecondAssistantDeduct);
            this.uiGroupBox3.Controls.Add(this.tb_Number);
            this.uiGroupBox3.Controls.Add(this.tb_Name);
            this.uiGroupBox3.Controls.Add(this.tb_Price);
            this.uiGroupBox3.Controls.Add(this.tb_Other);
            this.uiGroupBox3.Controls.Add(this.tb_Memo);
            this.uiGroupBox3.Controls.Add(this.mcc_ItemClass);
            this.uiGroupBox3.Controls.Add(this.tb_ServiceDeduct);
            this.uiGroupBox3.Controls.Add(this.tb_AssistantDeduct);
            this.uiGroupBox3.Controls.Add(this.tb_Intro);
            this.uiGroupBox3.Controls.Add(this.label28);
            this.uiGroupBox3.Controls.Add(this.label41);
            this.uiGroupBox3.Controls.Add(this.lbS2);
            this.uiGroupBox3.Controls.Add(this.label33);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Controls.Add(this.label43);
            this.uiGroupBox3.Controls.Add(this.lbS3);
            this.uiGroupBox3.Controls.Add(this.label27);
            this.uiGroupBox3.Controls.Add(this.lbS1);
            this.uiGroupBox3.Controls.Add(this.label34);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(818, 208);
            this.uiGroupBox3.TabIndex = 202;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // tb_MemberPrice
            // 
            this.tb_MemberPrice.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_MemberPrice.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_MemberPrice.DecimalDigits = 2;
            this.tb_MemberPrice.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.StandardNumber;
            this.tb_MemberPrice.Location = new System.Drawing.Point(640, 40);
            this.tb_MemberPrice.Name = "tb_MemberPrice";
            this.tb_MemberPrice.Size = new System.Drawing.Size(80, 21);
            this.tb_MemberPrice.TabIndex = 190;
            this.tb_MemberPrice.Text = "0";
            this.tb_MemberPrice.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_MemberPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_MemberPrice.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(580, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 17);
            this.label7.TabIndex = 191;
            this.label7.Text = "会员价：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Point
            // 
            this.cb_Point.Location = new System.Drawing.Point(584, 14);
            this.cb_Point.Name = "cb_Point";
            this.cb_Point.Size = new System.Drawing.Size(120, 23);
            this.cb_Point.TabIndex = 188;
            this.cb_Point.Text = "是否参加消费积分";
            this.cb_Point.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(592, 91);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 17);
            this.label6.TabIndex = 187;
            this.label6.Text = "点客：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_FourAssistantNameDeduct
            // 
            this.tb_FourAssistantNameDeduct.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_FourAssistantNameDeduct.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_FourAssistantNameDeduct.DecimalDigits = 3;
            this.tb_FourAssistantNameDeduct.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.StandardNumber;
            this.tb_FourAssistantNameDeduct.Location = new System.Drawing.Point(640, 89);
            this.tb_FourAssistantNameDeduct.Name = "tb_FourAssistantNameDeduct";
            this.tb_FourAssistantNameDeduct.Size = new System.Drawing.Size(80, 21);
            this.tb_FourAssistantNameDeduct.TabIndex = 186;
            this.tb_FourAssistantNameDeduct.Text = "0";
            this.tb_FourAssistantNameDeduct.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_FourAssistantNameDeduct.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_FourAssistantNameDeduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(192, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 17);
            this.label5.TabIndex = 185;
            this.label5.Text = "点客：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_ThirdAssistantNameDeduct
            // 
            this.tb_ThirdAssistantNameDeduct.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_ThirdAssistantNameDeduct.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_ThirdAssistantNameDeduct.DecimalDigits = 3;
            this.tb_ThirdAssistantNameDeduct.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.StandardNumber;
            this.tb_ThirdAssistantNameDeduct.Location = new System.Drawing.Point(240, 89);
            this.tb_ThirdAssistantNameDeduct.Name = "tb_ThirdAssistantNameDeduct";
            this.tb_ThirdAssistantNameDeduct.Size = new System.Drawing.Size(80, 21);
            this.tb_ThirdAssistantNameDeduct.TabIndex = 184;
            this.tb_ThirdAssistantNameDeduct.Text = "0";
            this.tb_ThirdAssistantNameDeduct.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_ThirdAssistantNameDeduct.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_ThirdAssistantNameDeduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(592, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 17);
            this.label4.TabIndex = 183;
            this.label4.Text = "点客：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_SecondAssistantNameDeduct
            // 
            this.tb_SecondAssistantNameDeduct.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_SecondAssistantNameDeduct.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_SecondAssistantNameDeduct.DecimalDigits = 3;
            this.tb_SecondAssistantNameDeduct.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.StandardNumber;
            this.tb_SecondAssistantNameDeduct.Location = new System.Drawing.Point(640, 66);
            this.tb_SecondAssistantNameDeduct.Name = "tb_SecondAssistantNameDeduct";
            this.tb_SecondAssistantNameDeduct.Size = new System.Drawing.Size(80, 21);
            this.tb_SecondAssistantNameDeduct.TabIndex = 182;
            this.tb_SecondAssistantNameDeduct.Text = "0";
            this.tb_SecondAssistantNameDeduct.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_SecondAssistantNameDeduct.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_SecondAssistantNameDeduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(192, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 17);
            this.label3.TabIndex = 181;
            this.label3.Text = "点客：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_AssistantNameDeduct
            // 
            this.tb_AssistantNameDeduct.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_AssistantNameDeduct.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_AssistantNameDeduct.DecimalDigits = 3;
            this.tb_AssistantNameDeduct.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.StandardNumber;
            this.tb_AssistantNameDeduct.Location = new System.Drawing.Point(240, 66);
            this.tb_AssistantNameDeduct.Name = "tb_AssistantNameDeduct";
            this.tb_AssistantNameDeduct.Size = new System.Drawing.Size(80, 21);
            this.tb_AssistantNameDeduct.TabIndex = 180;
            this.tb_AssistantNameDeduct.Text = "0";
            this.tb_AssistantNameDeduct.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_AssistantNameDeduct.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_AssistantNameDeduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(192, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 17);
            this.label2.TabIndex = 179;
            this.label2.Text = "点客：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_ServiceNameDeduct
            // 
            this.tb_ServiceNameDeduct.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_ServiceNameDeduct.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_ServiceNameDeduct.DecimalDigits = 3;
            this.tb_ServiceNameDeduct.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.StandardNumber;
            this.tb_ServiceNameDeduct.Location = new System.Drawing.Point(240, 40);
            this.tb_ServiceNameDeduct.Name = "tb_ServiceNameDeduct";
            this.tb_ServiceNameDeduct.Size = new System.Drawing.Size(80, 21);
            this.tb_ServiceNameDeduct.TabIndex = 178;
            this.tb_ServiceNameDeduct.Text = "0";
            this.tb_ServiceNameDeduct.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_ServiceNameDeduct.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_ServiceNameDeduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // tb_FourAssistantDeduct
            // 
            this.tb_FourAssistantDeduct.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_FourAssistantDeduct.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_FourAssistantDeduct.DecimalDigits = 3;
            this.tb_FourAssistantDeduct.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.StandardNumber;
            this.tb_FourAssistantDeduct.Location = new System.Drawing.Point(480, 89);
            this.tb_FourAssistantDeduct.Name = "tb_FourAssistantDeduct";
            this.tb_FourAssistantDeduct.Size = new System.Drawing.Size(96, 21);
            this.tb_FourAssistantDeduct.TabIndex = 175;
            this.tb_FourAssistantDeduct.Text = "0";
            this.tb_FourAssistantDeduct.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_FourAssistantDeduct.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_FourAssistantDeduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // lbS5
            // 
            this.lbS5.AutoSize = true;
            this.lbS5.BackColor = System.Drawing.Color.Transparent;
            this.lbS5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbS5.Location = new System.Drawing.Point(384, 91);
            this.lbS5.Name = "lbS5";
            this.lbS5.Size = new System.Drawing.Size(91, 17);
            this.lbS5.TabIndex = 177;
            this.lbS5.Text = "第四助理提成：";
            this.lbS5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_ThirdAssistantDeduct
            // 
            this.tb_ThirdAssistantDeduct.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_ThirdAssistantDeduct.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_ThirdAssistantDeduct.DecimalDigits = 3;
            this.tb_ThirdAssistantDeduct.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.StandardNumber;
            this.tb_ThirdAssistantDeduct.Location = new System.Drawing.Point(88, 89);
            this.tb_ThirdAssistantDeduct.Name = "tb_ThirdAssistantDeduct";
            this.tb_ThirdAssistantDeduct.Size = new System.Drawing.Size(96, 21);
            this.tb_ThirdAssistantDeduct.TabIndex = 172;
            this.tb_ThirdAssistantDeduct.Text = "0";
            this.tb_ThirdAssistantDeduct.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_ThirdAssistantDeduct.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_ThirdAssistantDeduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // lbS4
            // 
            this.lbS4.AutoSize = true;
            this.lbS4.BackColor = System.Drawing.Color.Transparent;
            this.lbS4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbS4.Location = new System.Drawing.Point(0, 91);
            this.lbS4.Name = "lbS4";
            this.lbS4.Size = new System.Drawing.Size(91, 17);
            this.lbS4.TabIndex = 174;
            this.lbS4.Text = "第三助理提成：";
            this.lbS4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(336, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 17);
            this.label1.TabIndex = 171;
            this.label1.Text = "简 介：";
            // 
            // fmServiceInforSetting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(818, 633);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmServiceInforSetting";
            this.Text = "服务项目设置";
            this.Load += new System.EventHandler(this.fmServiceInforSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        

		private void fmServiceInforSetting_Load(object sender, System.EventArgs e)
		{
            //进入本窗口时,记录日志
            ml.userEnter(csBasicConfig.fmServiceInforSetting_Text);
            this.Text = csBasicConfig.fmServiceInforSetting_Text;
			dataRefresh();
            // When receipt employee names are configured, the comma-separated list relabels the
            // five commission labels in order, e.g. "A,B,C,D,E" gives lbS1 "A提成：" and lbS5 "E提成：";
            // the list must split into at least five parts or the indexing throws.
            if (ml.strReceiptEmployeeName.Trim().Length > 0)
            {
                string[] strReceiptName = ml.strReceiptEmployeeName.Split(',');
                lbS1.Text = strReceiptName[0] + "提成：";
                lbS2.Text = strReceiptName[1] + "提成：";
                lbS3.Text = strReceiptName[2] + "提成：";
                lbS4.Text = strReceiptName[3] + "提成：";
                lbS5.Text = strReceiptName[4] + "提成：";
            }
		}

		private void dataRefresh()
		{
            // Takes the shared table by reference, so rows added, changed or deleted here change
            // csBasicConfig.dtItemInfor for the rest of the program as well.
            myDataTable = csBasicConfig.dtItemInfor;
			gridEX1.DataSource=myDataTable;
			// Rebinding on each refresh keeps myBind attached to whatever table object
			// csBasicConfig currently holds.
			myBind=BindingContext[myDataTable];

			tb_Number.Text="";
			// Re-enables the number box that edit mode locks, since a new record needs its key
			// typed in.
			tb_Number.Enabled = true;
            tb_Name.Text = "";
            tb_Price.Text = "0";
            tb_MemberPrice.Text = "0";
			tb_ServiceDeduct.Text="0";
			tb_ServiceNameDeduct.Text="0";
			cb_ServiceDeduct.Checked=true;

            tb_AssistantDeduct.Text = "0";
			tb_AssistantNameDeduct.Text="0";
			cb_AssistantDeduct.Checked=true;

            tb_SecondAssistantDeduct.Text = "0";
			tb_SecondAssistantNameDeduct.Text="0";
			cb_SecondAssistantDeduct.Checked=true;

            tb_ThirdAssistantDeduct.Text = "0";
			tb_ThirdAssistantNameDeduct.Text="0";
			cb_ThirdAssistantDeduct.Checked=true;

            tb_FourAssistantDeduct.Text = "0";
			tb_FourAssistantNameDeduct.Text="0";
			cb_FourAssistantDeduct.Checked=true;

			tb_Intro.Text="";
            tb_Other.Text = "";

			tb_Memo.Text="";
            cb_Point.Checked = true;
			isNew=1;
		}

		private int dataValidate()
		{
            // Blank numeric boxes become "0" before the required-field checks, so they stay filled
            // even when validation then fails.
            if (tb_Price.Text == "") tb_Price.Text = "0";
            if (tb_MemberPrice.Text == "") tb_MemberPrice.Text = "0";
			if(tb_ServiceDeduct.Text=="") tb_ServiceDeduct.Text="0";
			if(tb_AssistantDeduct.Text=="") tb_AssistantDeduct.Text="0";
			if(tb_SecondAssistantDeduct.Text=="") tb_SecondAssistantDeduct.Text="0";
			if(tb_ThirdAssistantDeduct.Text=="") tb_ThirdAssistantDeduct.Text="0";
			if(tb_FourAssistantDeduct.Text=="") tb_FourAssistantDeduct.Text="0";
			if(tb_ServiceNameDeduct.Text=="") tb_ServiceNameDeduct.Text="0";
			if(tb_AssistantNameDeduct.Text=="") tb_AssistantNameDeduct.Text="0";
			if(tb_SecondAssistantNameDeduct.Text=="") tb_SecondAssistantNameDeduct.Text="0";
			if(tb_ThirdAssistantNameDeduct.Text=="") tb_ThirdAssistantNameDeduct.Text="0";
			if(tb_FourAssistantNameDeduct.Text=="") tb_FourAssistantNameDeduct.Text="0";

			// Checks run number, then name, then category; the first failure shows a message,
			// focuses its control and returns 0, and 1 means all passed.
			if (tb_Number.Text=="") 
			{
				MyMessageBox mmb=new MyMessageBox("项目编号不能为空！"); 
				mmb.ShowDialog();
				tb_Number.Focus();
				return 0;
			}

            if (tb_Name.Text == "")
			{
				MyMessageBox mmb=new MyMessageBox("项目名称不能为空！"); 
				mmb.ShowDialog();
				tb_Name.Focus();
				return 0;
			}

            if (mcc_ItemClass.Text == "")
            {
                MyMessageBox mmb = new MyMessageBox("请选择大类！");
                mmb.ShowDialog();
                mcc_ItemClass.Focus();
                return 0;
            }
			return 1;
		}

		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			dataRefresh();
			tb_Number.Focus();
		}

		private void btn_Modify_Click(object sender, System.EventArgs e)
		{
			if(dataValidate()==1)
			{
                // Duplicate number and name checks apply only to new records; in edit mode the
                // number box is locked, and a renamed item is not checked against other names.
                if (ml.isValueExistInTable("ItemInfor", "编号", tb_Number.Text) && isNew == 1)
				{
					MyMessageBox mmb1=new MyMessageBox("您输入的编号已经存在!"); 
					mmb1.ShowDialog();
					tb_Number.Focus();
					return;
				}

                if (ml.isValueExistInTable("ItemInfor", "名称", tb_Name.Text) && isNew == 1)
				{
					MyMessageBox mmb1=new MyMessageBox("您输入的名称已经存在!"); 
					mmb1.ShowDialog();
                    tb_Name.Focus();
					return;
				}
                // Snapshot taken before any change, so that a failed save can put the table back.
                DataTable oldDt = myDataTable.Copy();
                if (isNew == 1)
                    myDataRow = myDataTable.NewRow();
                myDataRow["编号"] = tb_Number.Text;
                myDataRow["名称"] = tb_Name.Text;
                // The 拼音码 column is regenerated from the name on every save, new or edited.
                myDataRow["拼音码"] = ml.GetFirstLetter(tb_Name.Text);
                myDataRow["是否积分"] = cb_Point.Checked;
                myDataRow["大类"] = mcc_ItemClass.Text;
                // Numeric columns receive the box text; dataValidate has already turned blanks
                // into "0".
                myDataRow["单价"] = tb_Price.Text;
                myDataRow["会员价"] = tb_MemberPrice.Text;
                myDataRow["服务师提成"] = tb_ServiceDeduct.Text;
                myDataRow["服务师点客"] = tb_ServiceNameDeduct.Text;
                myDataRow["助理提成"] = tb_AssistantDeduct.Text;
                myDataRow["助理点客"] = tb_AssistantNameDeduct.Text;
                myDataRow["第二助理提成"] = tb_SecondAssistantDeduct.Text;
                myDataRow["第二助理点客"] = tb_SecondAssistantNameDeduct.Text;
                myDataRow["第三助理提成"] = tb_ThirdAssistantDeduct.Text;
                myDataRow["第三助理点客"] = tb_ThirdAssistantNameDeduct.Text;
                myDataRow["第四助理提成"] = tb_FourAssistantDeduct.Text;
                myDataRow["第四助理点客"] = tb_FourAssistantNameDeduct.Text;
                myDataRow["项目简介"] = tb_Intro.Text;
                myDataRow["相关事项"] = tb_Other.Text;
                myDataRow["备注"] = tb_Memo.Text;

				// A new row joins the table only after all its fields are set; an edited row is
				// already in it.
				if (isNew == 1)
					myDataTable.Rows.Add(myDataRow);
				
				// The whole table is sent, so every row with pending changes is written, not just
				// this one; a count above zero is treated as success.
				if (dBo.UpdateDataSource(myDataTable, strUpdateSql) > 0)
				{
					MyMessageBox mmb=new MyMessageBox("您输入的数据已经保存"); 
					mmb.ShowDialog();
					dataRefresh();
				}
				else
				{
					MyMessageBox mmb=new MyMessageBox("数据保存失败！"); 
					mmb.ShowDialog();
                    // On failure the snapshot replaces both the local and the shared table and the
                    // form closes, discarding the edited table object.
                    myDataTable = oldDt.Copy();
                    csBasicConfig.dtItemInfor = myDataTable;
					Close();
				}
			}
		}
		
		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			// Deleting needs the character at index 15 of the power string to be "1" and a current
			// grid row; otherwise the click does nothing.
			if (csBasicConfig.strUserPower.Substring(15, 1) == "1" && myBind.Position >= 0)
			{
				MyMessageBox mmb=new MyMessageBox("删除记录","是否删除，是选确定，否选取消？",1); 
				mmb.ShowDialog();
				if(mmb.result==1)
				{
					// Delete only marks the row; the UpdateDataSource call that follows removes it
					// from the database.
					myDataTable.Rows[myBind.Position].Delete();
                    dBo.UpdateDataSource(myDataTable, strUpdateSql);
					dataRefresh();
				}
			}

		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
            //退出本窗口时,记录日志
            ml.userOut(csBasicConfig.fmServiceInforSetting_Text);
            Close();
		}

        private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Any mouse-up with a current row switches to edit mode and copies that row into the
            // panel; the number box is locked so the row's key cannot change.
            if (myBind.Position > -1)
            {
                isNew = 0;
                myDataRow = myDataTable.Rows[myBind.Position];

				tb_Number.Enabled=false;
				tb_Number.Text=myDataRow["编号"].ToString();
                tb_Name.Text = myDataRow["名称"].ToString();
                tb_Price.Text = myDataRow["单价"].ToString();
                tb_MemberPrice.Text = myDataRow["会员价"].ToString();
                mcc_ItemClass.Text = myDataRow["大类"].ToString();
                cb_Point.Checked = Convert.ToBoolean(myDataRow["是否积分"]);
				tb_ServiceDeduct.Text=myDataRow["服务师提成"].ToString();
				tb_ServiceNameDeduct.Text=myDataRow["服务师点客"].ToString();
				tb_AssistantDeduct.Text=myDataRow["助理提成"].ToString();
				tb_AssistantNameDeduct.Text=myDataRow["助理点客"].ToString();
				tb_SecondAssistantDeduct.Text=myDataRow["第二助理提成"].ToString();
				tb_SecondAssistantNameDeduct.Text=myDataRow["第二助理点客"].ToString();
				tb_ThirdAssistantDeduct.Text=myDataRow["第三助理提成"].ToString();
				tb_ThirdAssistantNameDeduct.Text=myDataRow["第三助理点客"].ToString();
				tb_FourAssistantDeduct.Text=myDataRow["第四助理提成"].ToString();
				tb_FourAssistantNameDeduct.Text=myDataRow["第四助理点客"].ToString();
				tb_Intro.Text=myDataRow["项目简介"].ToString();
                tb_Other.Text = myDataRow["相关事项"].ToString();
				tb_Memo.Text=myDataRow["备注"].ToString();
			}
        }

        private void mcc_ItemClass_DropDown(object sender, System.EventArgs e)
        {
            // The category list is rebuilt from csBasicConfig.dtOtherInfor on every drop-down,
            // keeping only the service-category rows, so it reflects changes made since the form
            // opened.
            mcc_ItemClass.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='服务类别'");
        }

        #region 文件导出
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            // Export needs the character at index 16 of the power string to be "1".
            if (csBasicConfig.strUserPower.Substring(16, 1) == "1")
            {
                string fileN = "服务资料";
                System.Windows.Forms.SaveFileDialog svd1 = new System.Windows.Forms.SaveFileDialog();
                svd1.Title = @"请输入要导出的文件名称，然后单击保存";
                svd1.FileName = fileN;
                svd1.Filter = "Excel工作表(xls)|*.xls";
                svd1.RestoreDirectory = true;
                if (svd1.ShowDialog() == DialogResult.OK)
                {
                    // Hands the bound table, the default name and the chosen path to ml.Export.
                    ml.Export(myDataTable, fileN, svd1.FileName);
                    MyMessageBox mmb1 = new MyMessageBox("数据已导出！");
                    mmb1.ShowDialog();
                }
            }
            else
            {
                MyMessageBox mmb1 = new MyMessageBox("没有导出权限！");
                mmb1.ShowDialog();
            }
        }
        #endregion
  
        /// <summary>
        /// Leaving the price box copies its text into the member price, e.g. typing 120 and tabbing
        /// away sets member price 120 and overwrites any member price typed before, so a different
        /// member price has to be entered after the price.
        /// </summary>
        private void tb_Price_Leave(object sender, EventArgs e)
        {
            tb_MemberPrice.Text = tb_Price.Text;
        }
	}
}
