/*
 * A Windows form for editing the Equipment table. It loads every row into a DataTable shown in
 * gridEX1, copies a clicked grid row into the edit fields, and writes new or changed rows back
 * through dBo. The isNew and myDataRow fields link the grid click to the save and delete buttons.
 * dataRefresh sets isNew to 1 and clears the fields, and a grid click sets it to 0 and picks a
 * row. Save then either appends a row or overwrites the picked one, and each save or delete ends
 * by reloading the table.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace elvetra
{
	public class fmEquipmentSetting : fmBaseForm
	{
        private System.Data.DataTable myDataTable = new System.Data.DataTable();
        private csDataBaseOperator dBo = new csDataBaseOperator();
        private csMakeLog ml = new csMakeLog();
        /// <summary>
        /// 1 means the fields describe a record not yet in the table; 0 means they show myDataRow,
        /// picked from the grid.
        /// </summary>
        private int isNew;
        /// <summary>
        /// Holds the binding of myDataTable in this form's BindingContext; its Position is used as
        /// the row index of the grid selection.
        /// </summary>
        private System.Windows.Forms.BindingManagerBase myBind;
        private fmMain fatherForm;
        /// <summary>
        /// The row being edited; stays null until a grid click or a save in new-record mode.
        /// </summary>
        private System.Data.DataRow myDataRow;
        /// <summary>
        /// The same text is used to read in dataRefresh and is passed to every UpdateDataSource
        /// call.
        /// </summary>
        private string strUpdateSql = "SELECT * FROM Equipment";

        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Operator;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnDelete;
        protected Janus.Windows.EditControls.UIButton btnSave;
        protected Janus.Windows.EditControls.UIButton btnNew;
        protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Janus.Windows.GridEX.EditControls.EditBox editBox1;
        private Janus.Windows.GridEX.EditControls.EditBox editBox2;
        private Janus.Windows.GridEX.EditControls.EditBox editBox3;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Supplier;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_SubCompany;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_Date;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Price;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Number;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Name;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Type;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Unit;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
		private System.ComponentModel.Container components = null;

        public fmEquipmentSetting()
        {
            InitializeComponent();
        }
        public fmEquipmentSetting(fmMain f)
        {
            InitializeComponent();
            // fatherForm is set only by this constructor; the parameterless one leaves it null.
            fatherForm = f;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout mcc_SubCompany_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_Operator_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmEquipmentSetting));
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.mcc_SubCompany = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.dt_Date = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.tb_Price = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tb_Number = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Name = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Type = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Unit = new Janus.Windows.GridEX.EditControls.EditBox();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.tb_Supplier = new Janus.Windows.GridEX.EditControls.EditBox();
            this.mcc_Operator = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnNew = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.editBox1 = new Janus.Windows.GridEX.EditControls.EditBox();
            this.editBox2 = new Janus.Windows.GridEX.EditControls.EditBox();
            this.editBox3 = new Janus.Windows.GridEX.EditControls.EditBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(344, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 17);
            this.label6.TabIndex = 12;
            this.label6.Text = "经办人：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(350, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 17);
            this.label10.TabIndex = 34;
            this.label10.Text = "价 格：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(120, 144);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 17);
            this.label12.TabIndex = 30;
            this.label12.Text = "备 注：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(528, 112);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 17);
            this.label9.TabIndex = 24;
            this.label9.Text = "日 期：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(528, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 17);
            this.label4.TabIndex = 147;
            this.label4.Text = "单 位：";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label43.Location = new System.Drawing.Point(350, 52);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(48, 17);
            this.label43.TabIndex = 149;
            this.label43.Text = "型 号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(120, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 17);
            this.label2.TabIndex = 151;
            this.label2.Text = "品 名：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(114, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 17);
            this.label3.TabIndex = 155;
            this.label3.Text = "供应商：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(528, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 17);
            this.label5.TabIndex = 158;
            this.label5.Text = "数 量：";
            // 
            // mcc_SubCompany
            // 
            this.mcc_SubCompany.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_SubCompany.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_SubCompany.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcc_SubCompany_DesignTimeLayout.LayoutString = "<GridEXLayoutData>\r\n  <RootTable>\r\n    <Columns Collection=\"true\">\r\n      <Column0 ID" +
                "=\"名称\">\r\n        <Caption>名称</Caption>\r\n        <DataMember>名称</DataMember>\r\n        " +
                "<Key>名称</Key>\r\n        <Position>0</Position>\r\n      </Column0>\r\n    </Columns>\r\n    <" +
                "GroupCondition ID=\"\" />\r\n  </RootTable>\r\n  <WatermarkImage />\r\n  <ControlStyle />\r\n " +
                " <AllowEdit>False</AllowEdit>\r\n  <ColumnHeaders>False</ColumnHeaders>\r\n  <ExpandableGro" +
                "ups>False</ExpandableGroups>\r\n  <GroupByBoxVisible>False</GroupByBoxVisible>\r\n  <HideSe" +
                "lection>Highlight</HideSelection>\r\n  <DisplayMember>名称</DisplayMember>\r\n  <ValueMember" +
                ">名称</ValueMember>\r\n</GridEXLayoutData>";
            this.mcc_SubCompany.DesignTimeLayout = mcc_SubCompany_DesignTimeLayout;
            this.mcc_SubCompany.DisplayMember = "名称";
            this.mcc_SubCompany.Location = new System.Drawing.Point(168, 112);
            this.mcc_SubCompany.Name = "mcc_SubCompany";
            this.mcc_SubCompany.Size = new System.Drawing.Size(104, 21);
            this.mcc_SubCompany.TabIndex = 7;
            this.mcc_SubCompany.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_SubCompany.ValueMember = "名称";
            this.mcc_SubCompany.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_SubCompany.DropDown += new System.EventHandler(this.mcc_SubCompany_DropDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(120, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 17);
            this.label1.TabIndex = 432;
            this.label1.Text = "部 门：";
            // 
            // dt_Date
            // 
            this.dt_Date.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_Date.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_Date.DropDownCalendar.Name = "";
            this.dt_Date.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_Date.DropDownCalendar.TabIndex = 0;
            this.dt_Date.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_Date.Location = new System.Drawing.Point(576, 112);
            this.dt_Date.Name = "dt_Date";
            this.dt_Date.Size = new System.Drawing.Size(112, 21);
            this.dt_Date.TabIndex = 10;
            this.dt_Date.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_Date.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // tb_Price
            // 
            this.tb_Price.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Price.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Price.DecimalDigits = 2;
            this.tb_Price.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Number;
            this.tb_Price.Location = new System.Drawing.Point(400, 80);
            this.tb_Price.Name = "tb_Price";
            this.tb_Price.Size = new System.Drawing.Size(104, 21);
            this.tb_Price.TabIndex = 5;
            this.tb_Price.Text = "0";
            this.tb_Price.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Price.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.tb_Price.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Number
            // 
            this.tb_Number.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Number.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Number.DecimalDigits = 0;
            this.tb_Number.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Number;
            this.tb_Number.Location = new System.Drawing.Point(576, 80);
            this.tb_Number.Name = "tb_Number";
            this.tb_Number.Size = new System.Drawing.Size(104, 21);
            this.tb_Number.TabIndex = 6;
            this.tb_Number.Text = "0";
            this.tb_Number.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Number.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.tb_Number.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Memo
            // 
            this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Memo.Location = new System.Drawing.Point(168, 144);
            this.tb_Memo.Multiline = true;
            this.tb_Memo.Name = "tb_Memo";
            this.tb_Memo.Size = new System.Drawing.Size(528, 80);
            this.tb_Memo.TabIndex = 11;
            this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Name
            // 
            this.tb_Name.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Name.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Name.Location = new System.Drawing.Point(168, 48);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(160, 21);
            this.tb_Name.TabIndex = 1;
            this.tb_Name.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Name.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Type
            // 
            this.tb_Type.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Type.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Type.Location = new System.Drawing.Point(400, 48);
            this.tb_Type.Name = "tb_Type";
            this.tb_Type.Size = new System.Drawing.Size(104, 21);
            this.tb_Type.TabIndex = 2;
            this.tb_Type.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Type.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Unit
            // 
            this.tb_Unit.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Unit.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Unit.Location = new System.Drawing.Point(576, 48);
            this.tb_Unit.Name = "tb_Unit";
            this.tb_Unit.Size = new System.Drawing.Size(104, 21);
            this.tb_Unit.TabIndex = 3;
            this.tb_Unit.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Unit.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进行分组" +
                "显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>Equipment</Caption><Columns Collection=\"true\">" +
                "<Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue>" +
                "<EmptyStringValue /><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Visible>False</Visible>" +
                "<Width>40</Width></Column0><Column1 ID=\"品名\"><Caption>品名</Caption><DataMember>品名</DataMember>" +
                "<Key>品名</Key><Position>1</Position><Width>130</Width></Column1><Column2 ID=\"型号\"><Caption>型号</Caption>" +
                "<DataMember>型号</DataMember><Key>型号</Key><Position>2</Position><Width>71</Width></Column2>" +
                "<Column3 ID=\"单位\"><Caption>单位</Caption><DataMember>单位</DataMember><Key>单位</Key><Position>3</Position>" +
                "<Width>66</Width></Column3><Column4 ID=\"供应商\"><Caption>供应商</Caption><DataMember>供应商</DataMember>" +
                "<Key>供应商</Key><Position>4</Position><Width>117</Width></Column4><Column5 ID=\"价格\">" +
                "<AggregateFunction>Average</AggregateFunction><Caption>价格</Caption><DataMember>价格</DataMember>" +
                "<Key>价格</Key><Position>5</Position><Width>41</Width></Column5><Column6 ID=\"数量\">" +
                "<AggregateFunction>Sum</AggregateFunction><Caption>数量</Caption><DataMember>数量</DataMember>" +
                "<Key>数量</Key><Position>6</Position><Width>41</Width></Column6><Column7 ID=\"经办人\"><Caption>经办人</Caption>" +
                "<DataMember>经办人</DataMember><Key>经办人</Key><Position>7</Position><Width>60</Width></Column7>" +
                "<Column8 ID=\"部门\"><Caption>部门</Caption><DataMember>部门</DataMember><Key>部门</Key><Position>8</Position>" +
                "<Width>64</Width></Column8><Column9 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember>" +
                "<DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType>" +
                "<FormatString>d</FormatString><Key>日期</Key><Position>9</Position><Width>90</Width></Column9>" +
                "<Column10 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key>" +
                "<Position>10</Position></Column10></Columns><GroupCondition ID=\"\" /><Key>Equipment</Key></RootTable>" +
                "</GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(826, 349);
            this.gridEX1.TabIndex = 443;
            this.gridEX1.TabStop = false;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
            // 
            // tb_Supplier
            // 
            this.tb_Supplier.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Supplier.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Supplier.Location = new System.Drawing.Point(168, 80);
            this.tb_Supplier.Name = "tb_Supplier";
            this.tb_Supplier.Size = new System.Drawing.Size(160, 21);
            this.tb_Supplier.TabIndex = 4;
            this.tb_Supplier.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Supplier.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // mcc_Operator
            // 
            this.mcc_Operator.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Operator.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_Operator_DesignTimeLayout.LayoutString = "<GridEXLayoutData>\r\n  <RootTable>\r\n    <Columns Collection=\"true\">\r\n      <Column0 ID" +
                "=\"员工姓名\">\r\n        <Caption>员工姓名</Caption>\r\n        <DataMember>员工姓名</DataMember>" +
                "\r\n        <Key>员工姓名</Key>\r\n        <Position>0</Position>\r\n      </Column0>\r\n      <" +
                "Column1 ID=\"工种\">\r\n        <Caption>工种</Caption>\r\n        <DataMember>工种</DataMember>" +
                "\r\n        <HideWhenGrouped>True</HideWhenGrouped>\r\n        <Key>工种</Key>\r\n        <Pos" +
                "ition>1</Position>\r\n        <Visible>False</Visible>\r\n      </Column1>\r\n    </Columns>\r" +
                "\n    <GroupCondition ID=\"\" />\r\n    <Groups Collection=\"true\">\r\n      <Group0 ID=\"Group0\">" +
                "\r\n        <ColIndex>1</ColIndex>\r\n        <GroupPrefix />\r\n        <GroupInterval>Valu" +
                "e</GroupInterval>\r\n      </Group0>\r\n    </Groups>\r\n  </RootTable>\r\n  <WatermarkImage " +
                "/>\r\n  <ControlStyle />\r\n  <AllowEdit>False</AllowEdit>\r\n  <ColumnHeaders>False</Column" +
                "Headers>\r\n  <ExpandableGroups>False</ExpandableGroups>\r\n  <GroupByBoxVisible>False</Gro" +
                "upByBoxVisible>\r\n  <HideSelection>Highlight</HideSelection>\r\n  <DisplayMember>员工姓名<" +
                "/DisplayMember>\r\n  <ValueMember>员工姓名</ValueMember>\r\n</GridEXLayoutData>";
            this.mcc_Operator.DesignTimeLayout = mcc_Operator_DesignTimeLayout;
            this.mcc_Operator.DisplayMember = "员工姓名";
            this.mcc_Operator.Location = new System.Drawing.Point(400, 112);
            this.mcc_Operator.Name = "mcc_Operator";
            this.mcc_Operator.Size = new System.Drawing.Size(104, 21);
            this.mcc_Operator.TabIndex = 9;
            this.mcc_Operator.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_Operator.ValueMember = "员工姓名";
            this.mcc_Operator.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnDelete);
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnNew);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 581);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(826, 56);
            this.uiGroupBox1.TabIndex = 445;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDelete.Location = new System.Drawing.Point(400, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShowFocusRectangle = false;
            this.btnDelete.Size = new System.Drawing.Size(96, 26);
            this.btnDelete.TabIndex = 169;
            this.btnDelete.Text = "删 除(&D)";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDelete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(280, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 26);
            this.btnSave.TabIndex = 170;
            this.btnSave.Text = "保 存(&S)";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSave.Click += new System.EventHandler(this.btn_Modify_Click);
            // 
            // btnNew
            // 
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageSize = new System.Drawing.Size(20, 20);
            this.btnNew.Location = new System.Drawing.Point(160, 8);
            this.btnNew.Name = "btnNew";
            this.btnNew.ShowFocusRectangle = false;
            this.btnNew.Size = new System.Drawing.Size(96, 26);
            this.btnNew.TabIndex = 172;
            this.btnNew.Text = "新 增(&A)";
            this.btnNew.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnNew.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(520, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 26);
            this.btnExit.TabIndex = 171;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.gridEX1);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 232);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(826, 349);
            this.uiGroupBox2.TabIndex = 446;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.tb_Name);
            this.uiGroupBox3.Controls.Add(this.tb_Type);
            this.uiGroupBox3.Controls.Add(this.tb_Unit);
            this.uiGroupBox3.Controls.Add(this.tb_Supplier);
            this.uiGroupBox3.Controls.Add(this.mcc_Operator);
            this.uiGroupBox3.Controls.Add(this.mcc_SubCompany);
            this.uiGroupBox3.Controls.Add(this.dt_Date);
            this.uiGroupBox3.Controls.Add(this.tb_Price);
            this.uiGroupBox3.Controls.Add(this.tb_Number);
            this.uiGroupBox3.Controls.Add(this.tb_Memo);
            this.uiGroupBox3.Controls.Add(this.label10);
            this.uiGroupBox3.Controls.Add(this.label12);
            this.uiGroupBox3.Controls.Add(this.label9);
            this.uiGroupBox3.Controls.Add(this.label4);
            this.uiGroupBox3.Controls.Add(this.label6);
            this.uiGroupBox3.Controls.Add(this.label43);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.label3);
            this.uiGroupBox3.Controls.Add(this.label5);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Controls.Add(this.editBox1);
            this.uiGroupBox3.Controls.Add(this.editBox2);
            this.uiGroupBox3.Controls.Add(this.editBox3);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(826, 232);
            this.uiGroupBox3.TabIndex = 447;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // editBox1
            // 
            this.editBox1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.editBox1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.editBox1.Location = new System.Drawing.Point(168, 48);
            this.editBox1.Name = "editBox1";
            this.editBox1.Size = new System.Drawing.Size(160, 21);
            this.editBox1.TabIndex = 1;
            this.editBox1.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.editBox1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // editBox2
            // 
            this.editBox2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.editBox2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.editBox2.Location = new System.Drawing.Point(400, 48);
            this.editBox2.Name = "editBox2";
            this.editBox2.Size = new System.Drawing.Size(104, 21);
            this.editBox2.TabIndex = 2;
            this.editBox2.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.editBox2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // editBox3
            // 
            this.editBox3.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.editBox3.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.editBox3.Location = new System.Drawing.Point(168, 80);
            this.editBox3.Name = "editBox3";
            this.editBox3.Size = new System.Drawing.Size(160, 21);
            this.editBox3.TabIndex = 4;
            this.editBox3.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.editBox3.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // fmEquipmentSetting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmEquipmentSetting";
            this.Text = "fmEquipmentSetting";
            this.Load += new System.EventHandler(this.fmEquipmentSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        //刷新页面
        private void dataRefresh()
        {
            // A new table object replaces the old one, so myBind must be re-fetched right after,
            // and a row picked earlier belongs to the discarded table.
            myDataTable = dBo.ExecSQLQuery(strUpdateSql);
            gridEX1.DataSource = myDataTable;
            myBind = this.BindingContext[myDataTable];
            // Returns to new-record mode, so the next save appends instead of overwriting.
            isNew = 1;
            tb_Name.Focus();
            mcc_Operator.Text = "";
            dt_Date.Value = DateTime.Now;
            tb_Price.Text = "0";
            tb_Number.Text = "0";
            tb_Memo.Text = "";
            tb_Type.Text = "";
            tb_Unit.Text = "";
            tb_Name.Text = "";
            tb_Supplier.Text = "";
        }
        //新建一个记录
        private void btn_Add_Click(object sender, System.EventArgs e)
        {
            dataRefresh();
        }

        //验证数据
        private int dataValidate()
        {
            // Empty numeric fields become "0"; only the name is required. Returns 1 when the data
            // passes, or 0 after showing a prompt and focusing the name field.
            if (tb_Price.Text == "")
                tb_Price.Text = "0";
            if (tb_Number.Text == "")
                tb_Number.Text = "0";
            if (tb_Name.Text == "")
            {
                MyMessageBox mmb = new MyMessageBox("请重新输入品名！");//提示框
                mmb.ShowDialog();

                tb_Name.Focus();
                return 0;
            }
            return 1;
        }
        private void btn_Modify_Click(object sender, System.EventArgs e)//修改记录
        {
            if (dataValidate() == 1)//判断数据
            {
                // In edit mode myDataRow is the row from the last grid click; otherwise a detached
                // row with the table's columns is created here.
                if (isNew == 1)
                    myDataRow = myDataTable.NewRow();

                myDataRow["品名"] = tb_Name.Text;
                myDataRow["型号"] = tb_Type.Text;
                myDataRow["单位"] = tb_Unit.Text;
                myDataRow["供应商"] = tb_Supplier.Text;
                myDataRow["价格"] = tb_Price.Text;
                myDataRow["数量"] = tb_Number.Text;
                myDataRow["经办人"] = mcc_Operator.Text;
                myDataRow["部门"] = mcc_SubCompany.Text;
                myDataRow["日期"] = dt_Date.Text;
                myDataRow["备注"] = tb_Memo.Text;

                // The new row joins the table only after all its fields are filled.
                if (isNew == 1)
                    myDataTable.Rows.Add(myDataRow);

                // Sends all pending changes in the table. The reload that follows puts the form
                // back into new-record mode.
                dBo.UpdateDataSource(myDataTable, strUpdateSql);
                MyMessageBox mmb = new MyMessageBox("您输入的数据已经保存");//提示框
                mmb.ShowDialog();
                dataRefresh();
            }
        }

        //删除记录
        private void btn_Delete_Click(object sender, System.EventArgs e)
        {
            // Needs a "1" at index 105 of the user's power string, a valid binding position, edit
            // mode and a picked row. Example: right after dataRefresh isNew is 1, so this does
            // nothing until a grid row is clicked.
            if (csBasicConfig.strUserPower.Substring(105, 1) == "1" && myBind.Position >= 0 && isNew == 0 && myDataRow != null)
            {
                MyMessageBox mmb = new MyMessageBox("删除记录", "是否删除，是选确定，否选取消？", 1);//提示框
                mmb.ShowDialog();
                // result 1 is the confirm choice of the three-argument prompt.
                if (mmb.result == 1)
                {
                    // Marks the row deleted in the table; the following UpdateDataSource call
                    // sends that change.
                    myDataRow.Delete();
                    dBo.UpdateDataSource(myDataTable, strUpdateSql);

                    dataRefresh();
                }
            }
        }
        //关闭页面
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            // Logs the exit under the same form title that was logged on entry.
            ml.userOut(csBasicConfig.fmEquipmentSetting_Text);
            this.Close();
        }

        private void fmEquipmentSetting_Load(object sender, System.EventArgs e)
        {
            this.Text = csBasicConfig.fmEquipmentSetting_Text;
            ml.userEnter(csBasicConfig.fmEquipmentSetting_Text);
            // The operator list comes from the shared employee table, with the current user as the
            // starting text.
            mcc_Operator.DataSource = csBasicConfig.dtEmployeeInfor;
            mcc_Operator.Text = csBasicConfig.strUserName;
            dataRefresh();//刷新页面
        }
        //部门设置
        private void btn_SubCompanySetting_Click(object sender, EventArgs e)
        {
            // Asks the main form to open its settings page for the given category.
            fatherForm.openOtherInforSetting("部门信息");
        }

        //部门下拉框
        private void mcc_SubCompany_DropDown(object sender, System.EventArgs e)
        {
            // Rebuilt at every drop-down from the rows of dtOtherInfor whose 类别 is 部门信息, so the
            // list follows the current contents of that table.
            mcc_SubCompany.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='部门信息'");
        }

        //指针指向某行
        private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Position is -1 when no row is current. Otherwise the row at that index is copied
            // into the fields, and isNew 0 makes the next save overwrite it.
            if (myBind.Position > -1)
            {
                isNew = 0;
                myDataRow = myDataTable.Rows[myBind.Position];
                tb_Name.Text = myDataRow["品名"].ToString();
                tb_Type.Text = myDataRow["型号"].ToString();
                tb_Unit.Text = myDataRow["单位"].ToString();
                tb_Supplier.Text = myDataRow["供应商"].ToString();
                mcc_SubCompany.Text = myDataRow["部门"].ToString();
                mcc_Operator.Text = myDataRow["经办人"].ToString();
                tb_Price.Text = myDataRow["价格"].ToString();
                tb_Number.Text = myDataRow["数量"].ToString();
                dt_Date.Text = myDataRow["日期"].ToString();
                tb_Memo.Text = myDataRow["备注"].ToString();
            }
        }
    }
}
