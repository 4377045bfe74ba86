/*
 * Keeps the product list in the shared csBasicConfig.dtProductInfor table and lets the user add,
 * edit, delete and export products. On load, dataRefresh binds the grid to that table and clears
 * the entry fields into "new" mode. A mouse-up on the grid copies the current row into the fields
 * and switches to "edit" mode through isNew and myDataRow. Save validates the fields, checks for
 * duplicates only in new mode and writes them into the row. It then pushes the table through
 * dBo.UpdateDataSource. Delete removes the bound row and can also remove the product's StockLeft
 * rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Janus.Windows.GridEX;
using System.IO;
using System.Security.Cryptography;

namespace elvetra
{
	/// <summary>
	/// fmProductInforSetting 的摘要说明。
	/// </summary>
	public class fmProductInforSetting : fmBaseForm
	{
		csMakeLog ml=new csMakeLog();
		/// <summary>
		/// Mode flag: 1 means the fields describe a row not yet added; 0 means they edit myDataRow
		/// as picked in the grid.
		/// </summary>
		private int isNew;
		/// <summary>
		/// Binding manager of myDataTable; its Position picks the row for edit and delete, and it
		/// is only set in dataRefresh.
		/// </summary>
		BindingManagerBase myBind;
		fmMain fatherForm;
		/// <summary>
		/// Row being written on save: a fresh NewRow in new mode, or the grid row from
		/// gridEX1_MouseUp in edit mode.
		/// </summary>
		DataRow myDataRow;
		/// <summary>
		/// Reassigned to the shared csBasicConfig.dtProductInfor in dataRefresh, so rows added or
		/// deleted here change that shared table.
		/// </summary>
		DataTable myDataTable=new DataTable();
		csDataBaseOperator dBo=new csDataBaseOperator();
		/// <summary>
		/// Select text handed to dBo.UpdateDataSource together with the table on every save and
		/// delete.
		/// </summary>
		string strUpdateSql="SELECT * FROM ProductInfor";

		private PictureBox pictureBox1;
		private Label label15;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Name;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Number;
		private Label label5;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Unit;
		private Label label28;
		private Label label17;
		private Label label18;
		private Label label23;
		private Label label25;
		private Label label26;
		private Label label30;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Format;
		private Label label2;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Class;
		private Janus.Windows.EditControls.UICheckBox cb_Deduct;
		private Janus.Windows.GridEX.EditControls.EditBox tb_BarCode;
		private Label label3;

		private System.ComponentModel.Container components = null;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		protected Janus.Windows.EditControls.UIButton btnDelete;
		protected Janus.Windows.EditControls.UIButton btnSave;
		protected Janus.Windows.EditControls.UIButton btnNew;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Series;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_SalePrice;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_OverDeposit;
		private Label label1;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_LackDeposit;
		private Label label24;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Effect;
		private Label label12;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Method;
		private Janus.Windows.GridEX.GridEX gridEX1;
		protected Janus.Windows.EditControls.UIButton btnExport;
		private Janus.Windows.EditControls.UICheckBox cb_Point;
		private Label label7;
		private Label label9;
		private Label label11;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Deduct1;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Deduct2;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Deduct4;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Deduct3;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_MemberPrice;
		private Label label6;
		private Janus.Windows.EditControls.UICheckBox cb_Sale;



		public fmProductInforSetting()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only this constructor sets fatherForm, which the series and class label handlers call
		/// into.
		/// </summary>
		public fmProductInforSetting(fmMain f)
		{
			InitializeComponent();
			fatherForm=f;
		}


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
		/// Besides layout, this wires label15 and label28 clicks to the class and series settings
		/// handlers, and wires tb_SalePrice's Leave event to copy its value into the member price.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout mcc_Class_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_Series_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmProductInforSetting));
			this.tb_LackDeposit = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_BarCode = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tb_Format = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label2 = new System.Windows.Forms.Label();
			this.mcc_Class = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.mcc_Series = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.label15 = new System.Windows.Forms.Label();
			this.tb_Number = new Janus.Windows.GridEX.EditControls.EditBox();
			this.tb_SalePrice = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Deduct1 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_OverDeposit = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Effect = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label12 = new System.Windows.Forms.Label();
			this.tb_Unit = new Janus.Windows.GridEX.EditControls.EditBox();
			this.tb_Method = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label30 = new System.Windows.Forms.Label();
			this.cb_Deduct = new Janus.Windows.EditControls.UICheckBox();
			this.tb_Name = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label5 = new System.Windows.Forms.Label();
			this.gridEX1 = new Janus.Windows.GridEX.GridEX();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.btnExport = new Janus.Windows.EditControls.UIButton();
			this.btnDelete = new Janus.Windows.EditControls.UIButton();
			this.btnSave = new Janus.Windows.EditControls.UIButton();
			this.btnNew = new Janus.Windows.EditControls.UIButton();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
			this.tb_MemberPrice = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tb_Deduct4 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label9 = new System.Windows.Forms.Label();
			this.tb_Deduct3 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label11 = new System.Windows.Forms.Label();
			this.tb_Deduct2 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cb_Point = new Janus.Windows.EditControls.UICheckBox();
			this.cb_Sale = new Janus.Windows.EditControls.UICheckBox();
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
			this.uiGroupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tb_LackDeposit
			// 
			this.tb_LackDeposit.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_LackDeposit.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_LackDeposit.DecimalDigits = 0;
			this.tb_LackDeposit.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.NullString;
			this.tb_LackDeposit.Location = new System.Drawing.Point(568, 34);
			this.tb_LackDeposit.Name = "tb_LackDeposit";
			this.tb_LackDeposit.Size = new System.Drawing.Size(80, 21);
			this.tb_LackDeposit.TabIndex = 8;
			this.tb_LackDeposit.Text = "5";
			this.tb_LackDeposit.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_LackDeposit.Value = new decimal(new int[] {5, 0, 0, 0});
			this.tb_LackDeposit.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// tb_BarCode
			// 
			this.tb_BarCode.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_BarCode.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_BarCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_BarCode.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tb_BarCode.Location = new System.Drawing.Point(552, 8);
			this.tb_BarCode.Name = "tb_BarCode";
			this.tb_BarCode.Size = new System.Drawing.Size(96, 21);
			this.tb_BarCode.TabIndex = 4;
			this.tb_BarCode.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_BarCode.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label3.Location = new System.Drawing.Point(504, 10);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 17);
			this.label3.TabIndex = 176;
			this.label3.Text = "条 码：";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(504, 36);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 17);
			this.label1.TabIndex = 173;
			this.label1.Text = "缺货界限：";
			// 
			// tb_Format
			// 
			this.tb_Format.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Format.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Format.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Format.Location = new System.Drawing.Point(568, 86);
			this.tb_Format.Name = "tb_Format";
			this.tb_Format.Size = new System.Drawing.Size(80, 21);
			this.tb_Format.TabIndex = 16;
			this.tb_Format.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Format.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(520, 88);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 17);
			this.label2.TabIndex = 172;
			this.label2.Text = "规 格：";
			// 
			// mcc_Class
			// 
			this.mcc_Class.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Class.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.mcc_Class.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			mcc_Class_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"类别名称\"><Caption" +
				">类别名称</Caption><DataMember>名称</DataMember><Key>类别名称</Key><Position>0</Positi" +
				"on><Width>180</Width></Column0></Columns><GroupCondition ID=\"\" /></RootTable><Waterm" +
				"arkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</Column" +
				"Headers><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupB" +
				"yBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>名称</DisplayMember" +
				"><ValueMember>名称</ValueMember></GridEXLayoutData>";
			this.mcc_Class.DesignTimeLayout = mcc_Class_DesignTimeLayout;
			this.mcc_Class.DisplayMember = "名称";
			this.mcc_Class.Location = new System.Drawing.Point(256, 86);
			this.mcc_Class.Name = "mcc_Class";
			this.mcc_Class.Size = new System.Drawing.Size(96, 21);
			this.mcc_Class.TabIndex = 11;
			this.mcc_Class.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.mcc_Class.ValueMember = "名称";
			this.mcc_Class.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.mcc_Class.DropDown += new System.EventHandler(this.mcc_Class_DropDown);
			this.label15.Click += new System.EventHandler(this.btn_ClassSetting_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(656, 56);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(168, 160);
			this.pictureBox1.TabIndex = 56;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// mcc_Series
			// 
			this.mcc_Series.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Series.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.mcc_Series.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			mcc_Series_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"系列名称\"><Captio" +
				"n>系列名称</Caption><DataMember>名称</DataMember><Key>系列名称</Key><Position>0</Posi" +
				"tion><Width>180</Width></Column0></Columns><GroupCondition ID=\"\" /></RootTable><Wate" +
				"rmarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</Col" +
				"umnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</Gro" +
				"upByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>名称</DisplayMemb" +
				"er><ValueMember>名称</ValueMember></GridEXLayoutData>";
			this.mcc_Series.DesignTimeLayout = mcc_Series_DesignTimeLayout;
			this.mcc_Series.DisplayMember = "名称";
			this.mcc_Series.Location = new System.Drawing.Point(80, 86);
			this.mcc_Series.Name = "mcc_Series";
			this.mcc_Series.Size = new System.Drawing.Size(96, 21);
			this.mcc_Series.TabIndex = 9;
			this.mcc_Series.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.mcc_Series.ValueMember = "名称";
			this.mcc_Series.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.mcc_Series.DropDown += new System.EventHandler(this.mcc_Series_DropDown);
			this.label28.Click += new System.EventHandler(this.btn_SeriesSetting_Click);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label15.Location = new System.Drawing.Point(208, 88);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(48, 17);
			this.label15.TabIndex = 156;
			this.label15.Text = "类 别：";
			// 
			// tb_Number
			// 
			this.tb_Number.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Number.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Number.BackColor = System.Drawing.Color.Lavender;
			this.tb_Number.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Number.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_Number.Location = new System.Drawing.Point(80, 8);
			this.tb_Number.Name = "tb_Number";
			this.tb_Number.Size = new System.Drawing.Size(96, 21);
			this.tb_Number.TabIndex = 0;
			this.tb_Number.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Number.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// tb_SalePrice
			// 
			this.tb_SalePrice.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_SalePrice.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_SalePrice.DecimalDigits = 3;
			this.tb_SalePrice.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.NullString;
			this.tb_SalePrice.Location = new System.Drawing.Point(80, 34);
			this.tb_SalePrice.Name = "tb_SalePrice";
			this.tb_SalePrice.Size = new System.Drawing.Size(64, 21);
			this.tb_SalePrice.TabIndex = 2;
			this.tb_SalePrice.Text = "0";
			this.tb_SalePrice.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_SalePrice.Value = new decimal(new int[] {0, 0, 0, 0});
			this.tb_SalePrice.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.tb_SalePrice.Leave += new System.EventHandler(this.tb_SalePrice_Leave);
			// 
			// tb_Deduct1
			// 
			this.tb_Deduct1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Deduct1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Deduct1.DecimalDigits = 3;
			this.tb_Deduct1.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.NullString;
			this.tb_Deduct1.Location = new System.Drawing.Point(80, 60);
			this.tb_Deduct1.Name = "tb_Deduct1";
			this.tb_Deduct1.Size = new System.Drawing.Size(64, 21);
			this.tb_Deduct1.TabIndex = 5;
			this.tb_Deduct1.Text = "0";
			this.tb_Deduct1.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Deduct1.Value = new decimal(new int[] {0, 0, 0, 0});
			this.tb_Deduct1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// tb_OverDeposit
			// 
			this.tb_OverDeposit.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_OverDeposit.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_OverDeposit.DecimalDigits = 0;
			this.tb_OverDeposit.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.NullString;
			this.tb_OverDeposit.Location = new System.Drawing.Point(424, 34);
			this.tb_OverDeposit.Name = "tb_OverDeposit";
			this.tb_OverDeposit.Size = new System.Drawing.Size(64, 21);
			this.tb_OverDeposit.TabIndex = 7;
			this.tb_OverDeposit.Text = "100";
			this.tb_OverDeposit.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_OverDeposit.Value = new decimal(new int[] {100, 0, 0, 0});
			this.tb_OverDeposit.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// tb_Effect
			// 
			this.tb_Effect.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Effect.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Effect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Effect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tb_Effect.Location = new System.Drawing.Point(80, 120);
			this.tb_Effect.Multiline = true;
			this.tb_Effect.Name = "tb_Effect";
			this.tb_Effect.Size = new System.Drawing.Size(216, 56);
			this.tb_Effect.TabIndex = 17;
			this.tb_Effect.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Effect.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label12.Location = new System.Drawing.Point(32, 120);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(48, 17);
			this.label12.TabIndex = 39;
			this.label12.Text = "功 效：";
			// 
			// tb_Unit
			// 
			this.tb_Unit.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Unit.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Unit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Unit.Location = new System.Drawing.Point(424, 86);
			this.tb_Unit.Name = "tb_Unit";
			this.tb_Unit.Size = new System.Drawing.Size(64, 21);
			this.tb_Unit.TabIndex = 15;
			this.tb_Unit.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Unit.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// tb_Method
			// 
			this.tb_Method.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Method.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Method.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Method.Location = new System.Drawing.Point(376, 120);
			this.tb_Method.Multiline = true;
			this.tb_Method.Name = "tb_Method";
			this.tb_Method.Size = new System.Drawing.Size(272, 56);
			this.tb_Method.TabIndex = 18;
			this.tb_Method.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Method.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.BackColor = System.Drawing.Color.Transparent;
			this.label28.Location = new System.Drawing.Point(32, 88);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(48, 17);
			this.label28.TabIndex = 31;
			this.label28.Text = "系 列：";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label17.Location = new System.Drawing.Point(32, 10);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(48, 17);
			this.label17.TabIndex = 32;
			this.label17.Text = "编 号：";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label18.Location = new System.Drawing.Point(360, 36);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(66, 17);
			this.label18.TabIndex = 146;
			this.label18.Text = "超储界限：";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.BackColor = System.Drawing.Color.Transparent;
			this.label23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label23.Location = new System.Drawing.Point(376, 88);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(48, 17);
			this.label23.TabIndex = 148;
			this.label23.Text = "单 位：";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.BackColor = System.Drawing.Color.Transparent;
			this.label24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label24.Location = new System.Drawing.Point(312, 120);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(66, 17);
			this.label24.TabIndex = 43;
			this.label24.Text = "使用方法：";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.BackColor = System.Drawing.Color.Transparent;
			this.label25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label25.Location = new System.Drawing.Point(8, 62);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(72, 17);
			this.label25.TabIndex = 158;
			this.label25.Text = "销售提成1：";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.BackColor = System.Drawing.Color.Transparent;
			this.label26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label26.Location = new System.Drawing.Point(24, 36);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(54, 17);
			this.label26.TabIndex = 160;
			this.label26.Text = "销售价：";
			// 
			// tb_Memo
			// 
			this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Memo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Memo.Location = new System.Drawing.Point(80, 184);
			this.tb_Memo.Multiline = true;
			this.tb_Memo.Name = "tb_Memo";
			this.tb_Memo.Size = new System.Drawing.Size(568, 32);
			this.tb_Memo.TabIndex = 19;
			this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.BackColor = System.Drawing.Color.Transparent;
			this.label30.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label30.Location = new System.Drawing.Point(32, 184);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(48, 17);
			this.label30.TabIndex = 45;
			this.label30.Text = "备 注：";
			// 
			// cb_Deduct
			// 
			this.cb_Deduct.Location = new System.Drawing.Point(416, 144);
			this.cb_Deduct.Name = "cb_Deduct";
			this.cb_Deduct.Size = new System.Drawing.Size(148, 23);
			this.cb_Deduct.TabIndex = 8;
			this.cb_Deduct.Text = "是否关联员工提成比例";
			this.cb_Deduct.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// tb_Name
			// 
			this.tb_Name.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Name.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Name.BackColor = System.Drawing.Color.Lavender;
			this.tb_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Name.Location = new System.Drawing.Point(256, 8);
			this.tb_Name.Name = "tb_Name";
			this.tb_Name.Size = new System.Drawing.Size(232, 21);
			this.tb_Name.TabIndex = 1;
			this.tb_Name.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Name.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label5.Location = new System.Drawing.Point(208, 10);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 17);
			this.label5.TabIndex = 33;
			this.label5.Text = "名 称：";
			// 
			// gridEX1
			// 
			this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
			gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>ProductInfor</Caption><Columns Collection=\"tru" +
				"e\"><Column0 ID=\"产品编号\"><Caption>产品编号</Caption><TypeNameEmptyStringValue>System.S" +
				"tring</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>产品编号</DataMember><" +
				"Key>产品编号</Key><Position>0</Position><Width>62</Width></Column0><Column1 ID=\"产品名" +
				"称\"><Caption>产品名称</Caption><DataMember>产品名称</DataMember><Key>产品名称</Key><Positi" +
				"on>1</Position><Width>141</Width></Column1><Column2 ID=\"产品类别\"><Caption>产品类别</Cap" +
				"tion><DataMember>产品类别</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>产品类" +
				"别</Key><Position>2</Position><Visible>False</Visible><Width>83</Width></Column2><C" +
				"olumn3 ID=\"产品系列\"><Caption>产品系列</Caption><DataMember>产品系列</DataMember><Key>产品" +
				"系列</Key><Position>3</Position></Column3><Column4 ID=\"销售价\"><Caption>销售价</Caption><" +
				"DataMember>销售价</DataMember><Key>销售价</Key><Position>4</Position><Width>54</Width" +
				"></Column4><Column5 ID=\"会员价\"><Caption>会员价</Caption><DataMember>会员价</DataMember><" +
				"Key>会员价</Key><Position>5</Position><Width>53</Width></Column5><Column6 ID=\"单位\">" +
				"<Caption>单位</Caption><DataMember>单位</DataMember><Key>单位</Key><Position>6</Positio" +
				"n><Width>48</Width></Column6><Column7 ID=\"规格\"><Caption>规格</Caption><DataMember>规" +
				"格</DataMember><Key>规格</Key><Position>7</Position><Width>41</Width></Column7><Col" +
				"umn8 ID=\"销售提成1\"><Caption>销售提成1</Caption><DataMember>销售提成1</DataMember><Key>销" +
				"售提成1</Key><Position>8</Position><Width>69</Width></Column8><Column9 ID=\"销售提成2" +
				"\"><Caption>销售提成2</Caption><DataMember>销售提成2</DataMember><Key>销售提成2</Key><Pos" +
				"ition>9</Position><Width>69</Width></Column9><Column10 ID=\"销售提成3\"><Caption>销售提" +
				"成3</Caption><DataMember>销售提成3</DataMember><Key>销售提成3</Key><Position>10</Position" +
				"><Width>65</Width></Column10><Column11 ID=\"销售提成4\"><Caption>销售提成4</Caption><Data" +
				"Member>销售提成4</DataMember><Key>销售提成4</Key><Position>11</Position><Width>72</Wi" +
				"dth></Column11><Column12 ID=\"是否积分\"><Caption>是否积分</Caption><ColumnType>CheckBox" +
				"</ColumnType><DataMember>是否积分</DataMember><EditType>CheckBox</EditType><Key>是否积分" +
				"</Key><Position>12</Position><Width>59</Width></Column12><Column13 ID=\"缺货界限\"><Caption" +
				">缺货界限</Caption><DataMember>缺货界限</DataMember><Key>缺货界限</Key><Position>13</Position" +
				"><Width>61</Width></Column13><Column14 ID=\"超储界限\"><Caption>超储界限</Caption><DataMem" +
				"ber>超储界限</DataMember><Key>超储界限</Key><Position>14</Position><Width>60</Width></Col" +
				"umn14><Column15 ID=\"拼音码\"><Caption>拼音码</Caption><DataMember>拼音码</DataMember><Key>拼" +
				"音码</Key><Position>15</Position></Column15><Column16 ID=\"功效\"><Caption>功效</Caption><D" +
				"ataMember>功效</DataMember><Key>功效</Key><Position>16</Position></Column16><Column17 ID" +
				"=\"使用方法\"><Caption>使用方法</Caption><DataMember>使用方法</DataMember><Key>使用方法</Key>" +
				"<Position>17</Position></Column17><Column18 ID=\"备注\"><Caption>备注</Caption><DataMember>备" +
				"注</DataMember><Key>备注</Key><Position>18</Position></Column18><Column19 ID=\"条码\"><Ca" +
				"ption>条码</Caption><DataMember>条码</DataMember><Key>条码</Key><Position>19</Position></Co" +
				"lumn19></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\">" +
				"<ColIndex>2</ColIndex></Group0></Groups><Key>ProductInfor</Key></RootTable></GridE" +
				"XLayoutData>";
			this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
			this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridEX1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
			this.gridEX1.FilterRowInfoText = "请输入查询内容";
			this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
			this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.gridEX1.Location = new System.Drawing.Point(0, 0);
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Size = new System.Drawing.Size(826, 373);
			this.gridEX1.TabIndex = 168;
			this.gridEX1.TabStop = false;
			this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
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
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 597);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(826, 40);
			this.uiGroupBox1.TabIndex = 1;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// btnExport
			// 
			this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
			this.btnExport.ImageSize = new System.Drawing.Size(20, 20);
			this.btnExport.Location = new System.Drawing.Point(96, 8);
			this.btnExport.Name = "btnExport";
			this.btnExport.ShowFocusRectangle = false;
			this.btnExport.Size = new System.Drawing.Size(88, 26);
			this.btnExport.TabIndex = 0;
			this.btnExport.Text = "导 出";
			this.btnExport.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
			this.btnDelete.ImageSize = new System.Drawing.Size(20, 20);
			this.btnDelete.Location = new System.Drawing.Point(424, 8);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.ShowFocusRectangle = false;
			this.btnDelete.Size = new System.Drawing.Size(96, 26);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "删 除(&D)";
			this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnDelete.Click += new System.EventHandler(this.btn_Delete_Click);
			// 
			// btnSave
			// 
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
			this.btnSave.Location = new System.Drawing.Point(312, 8);
			this.btnSave.Name = "btnSave";
			this.btnSave.ShowFocusRectangle = false;
			this.btnSave.Size = new System.Drawing.Size(96, 26);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "保 存(&S)";
			this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnSave.Click += new System.EventHandler(this.btn_Modify_Click);
			// 
			// btnNew
			// 
			this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
			this.btnNew.ImageSize = new System.Drawing.Size(20, 20);
			this.btnNew.Location = new System.Drawing.Point(200, 8);
			this.btnNew.Name = "btnNew";
			this.btnNew.ShowFocusRectangle = false;
			this.btnNew.Size = new System.Drawing.Size(96, 26);
			this.btnNew.TabIndex = 1;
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
			this.btnExit.TabIndex = 4;
			this.btnExit.Text = "退 出(&E)";
			this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// uiGroupBox2
			// 
			this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox2.Controls.Add(this.gridEX1);
			this.uiGroupBox2.Controls.Add(this.cb_Deduct);
			this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox2.Location = new System.Drawing.Point(0, 224);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(826, 373);
			this.uiGroupBox2.TabIndex = 179;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// uiGroupBox3
			// 
			this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox3.Controls.Add(this.cb_Sale);
			this.uiGroupBox3.Controls.Add(this.tb_MemberPrice);
			this.uiGroupBox3.Controls.Add(this.label6);
			this.uiGroupBox3.Controls.Add(this.tb_Deduct4);
			this.uiGroupBox3.Controls.Add(this.label9);
			this.uiGroupBox3.Controls.Add(this.tb_Deduct3);
			this.uiGroupBox3.Controls.Add(this.label11);
			this.uiGroupBox3.Controls.Add(this.tb_Deduct2);
			this.uiGroupBox3.Controls.Add(this.label7);
			this.uiGroupBox3.Controls.Add(this.cb_Point);
			this.uiGroupBox3.Controls.Add(this.pictureBox1);
			this.uiGroupBox3.Controls.Add(this.mcc_Series);
			this.uiGroupBox3.Controls.Add(this.tb_Number);
			this.uiGroupBox3.Controls.Add(this.tb_SalePrice);
			this.uiGroupBox3.Controls.Add(this.tb_Deduct1);
			this.uiGroupBox3.Controls.Add(this.tb_OverDeposit);
			this.uiGroupBox3.Controls.Add(this.tb_Effect);
			this.uiGroupBox3.Controls.Add(this.tb_Unit);
			this.uiGroupBox3.Controls.Add(this.tb_Method);
			this.uiGroupBox3.Controls.Add(this.tb_Memo);
			this.uiGroupBox3.Controls.Add(this.tb_LackDeposit);
			this.uiGroupBox3.Controls.Add(this.tb_BarCode);
			this.uiGroupBox3.Controls.Add(this.tb_Format);
			this.uiGroupBox3.Controls.Add(this.mcc_Class);
			this.uiGroupBox3.Controls.Add(this.label15);
			this.uiGroupBox3.Controls.Add(this.label12);
			this.uiGroupBox3.Controls.Add(this.label28);
			this.uiGroupBox3.Controls.Add(this.label17);
			this.uiGroupBox3.Controls.Add(this.label18);
			this.uiGroupBox3.Controls.Add(this.label23);
			this.uiGroupBox3.Controls.Add(this.label24);
			this.uiGroupBox3.Controls.Add(this.label25);
			this.uiGroupBox3.Controls.Add(this.label26);
			this.uiGroupBox3.Controls.Add(this.label30);
			this.uiGroupBox3.Controls.Add(this.label5);
			this.uiGroupBox3.Controls.Add(this.label3);
			this.uiGroupBox3.Controls.Add(this.label1);
			this.uiGroupBox3.Controls.Add(this.label2);
			this.uiGroupBox3.Controls.Add(this.tb_Name);
			this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox3.Name = "uiGroupBox3";
			this.uiGroupBox3.Size = new System.Drawing.Size(826, 224);
			this.uiGroupBox3.TabIndex = 0;
			this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// tb_MemberPrice
			// 
			this.tb_MemberPrice.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_MemberPrice.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_MemberPrice.DecimalDigits = 3;
			this.tb_MemberPrice.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.NullString;
			this.tb_MemberPrice.Location = new System.Drawing.Point(256, 34);
			this.tb_MemberPrice.Name = "tb_MemberPrice";
			this.tb_MemberPrice.Size = new System.Drawing.Size(64, 21);
			this.tb_MemberPrice.TabIndex = 199;
			this.tb_MemberPrice.Text = "0";
			this.tb_MemberPrice.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_MemberPrice.Value = new decimal(new int[] {0, 0, 0, 0});
			this.tb_MemberPrice.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label6.Location = new System.Drawing.Point(200, 36);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 17);
			this.label6.TabIndex = 200;
			this.label6.Text = "会员价：";
			// 
			// tb_Deduct4
			// 
			this.tb_Deduct4.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Deduct4.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Deduct4.DecimalDigits = 3;
			this.tb_Deduct4.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.NullString;
			this.tb_Deduct4.Location = new System.Drawing.Point(568, 60);
			this.tb_Deduct4.Name = "tb_Deduct4";
			this.tb_Deduct4.Size = new System.Drawing.Size(80, 21);
			this.tb_Deduct4.TabIndex = 196;
			this.tb_Deduct4.Text = "0";
			this.tb_Deduct4.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Deduct4.Value = new decimal(new int[] {0, 0, 0, 0});
			this.tb_Deduct4.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label9.Location = new System.Drawing.Point(496, 62);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(72, 17);
			this.label9.TabIndex = 198;
			this.label9.Text = "销售提成4：";
			// 
			// tb_Deduct3
			// 
			this.tb_Deduct3.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Deduct3.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Deduct3.DecimalDigits = 3;
			this.tb_Deduct3.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.NullString;
			this.tb_Deduct3.Location = new System.Drawing.Point(424, 60);
			this.tb_Deduct3.Name = "tb_Deduct3";
			this.tb_Deduct3.Size = new System.Drawing.Size(64, 21);
			this.tb_Deduct3.TabIndex = 192;
			this.tb_Deduct3.Text = "0";
			this.tb_Deduct3.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Deduct3.Value = new decimal(new int[] {0, 0, 0, 0});
			this.tb_Deduct3.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label11.Location = new System.Drawing.Point(344, 62);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(72, 17);
			this.label11.TabIndex = 194;
			this.label11.Text = "销售提成3：";
			// 
			// tb_Deduct2
			// 
			this.tb_Deduct2.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Deduct2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Deduct2.DecimalDigits = 3;
			this.tb_Deduct2.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.NullString;
			this.tb_Deduct2.Location = new System.Drawing.Point(256, 60);
			this.tb_Deduct2.Name = "tb_Deduct2";
			this.tb_Deduct2.Size = new System.Drawing.Size(64, 21);
			this.tb_Deduct2.TabIndex = 188;
			this.tb_Deduct2.Text = "0";
			this.tb_Deduct2.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Deduct2.Value = new decimal(new int[] {0, 0, 0, 0});
			this.tb_Deduct2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label7.Location = new System.Drawing.Point(184, 62);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 17);
			this.label7.TabIndex = 190;
			this.label7.Text = "销售提成2：";
			// 
			// cb_Point
			// 
			this.cb_Point.Location = new System.Drawing.Point(656, 7);
			this.cb_Point.Name = "cb_Point";
			this.cb_Point.Size = new System.Drawing.Size(120, 23);
			this.cb_Point.TabIndex = 3;
			this.cb_Point.Text = "是否参加消费积分";
			this.cb_Point.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// cb_Sale
			// 
			this.cb_Sale.Location = new System.Drawing.Point(656, 32);
			this.cb_Sale.Name = "cb_Sale";
			this.cb_Sale.Size = new System.Drawing.Size(80, 23);
			this.cb_Sale.TabIndex = 201;
			this.cb_Sale.Text = "是否零售";
			this.cb_Sale.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// fmProductInforSetting
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(826, 637);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox3);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmProductInforSetting";
			this.Text = "产品信息设置";
			this.Load += new System.EventHandler(this.fmProductInforSetting_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
			this.uiGroupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void fmProductInforSetting_Load(object sender, System.EventArgs e)
		{
			ml.userEnter(csBasicConfig.fmProductInforSetting_Text);
			this.Text=csBasicConfig.fmProductInforSetting_Text;
			dataRefresh();
			
		}

		/// <summary>
		/// Returns the form to new mode. Default values match the designer's (overstock 100,
		/// shortage 5, points and retail checked). The class and series combos keep their previous
		/// text.
		/// </summary>
		private void dataRefresh()
		{
			myDataTable=csBasicConfig.dtProductInfor;
			gridEX1.DataSource=myDataTable;
			myBind=this.BindingContext[myDataTable];
			tb_Number.Text="";
			tb_Number.Enabled=true;
			tb_Number.Focus();
			tb_Name.Text="";
			tb_BarCode.Text="";
			tb_SalePrice.Text="0";
			tb_MemberPrice.Text="0";
			tb_OverDeposit.Text="100";
			tb_LackDeposit.Text="5";
			tb_Unit.Text="";
			tb_Format.Text="";
			tb_Deduct1.Text="0";
			tb_Deduct2.Text="0";
			tb_Deduct3.Text="0";
			tb_Deduct4.Text="0";
			cb_Deduct.Checked=false;
			cb_Point.Checked=true;
			cb_Sale.Checked=true;
			tb_Effect.Text="";
			tb_Method.Text="";
			tb_Memo.Text="";
			pictureBox1.Image=null;
			isNew=1;
		}

		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			
			dataRefresh();
			
		}

		private int dataValidate()
		{
			// Empty numeric boxes get fallbacks before the required-field checks; an empty
			// overstock limit becomes 9999, not the default 100.
			if(tb_MemberPrice.Text=="") tb_MemberPrice.Text="0";
			if(tb_Deduct1.Text=="") tb_Deduct1.Text="0";
			if(tb_Deduct2.Text=="") tb_Deduct2.Text="0";
			if(tb_Deduct3.Text=="") tb_Deduct3.Text="0";
			if(tb_Deduct4.Text=="") tb_Deduct4.Text="0";
			if(tb_SalePrice.Text=="") tb_SalePrice.Text="0";
			if(tb_OverDeposit.Text=="") tb_OverDeposit.Text="9999";
			if(tb_LackDeposit.Text=="") tb_LackDeposit.Text="0";

			// Number is checked before name. It returns 0 with focus on the first empty box, and 1
			// only when both have text.
			if(tb_Number.Text=="")
			{
				MyMessageBox dialog=new MyMessageBox("请重新输入产品编号！") ; 
				dialog.ShowDialog();
				tb_Number.Focus();
				return 0;
			}
			else if(tb_Name.Text=="")
			{
				MyMessageBox dialog=new MyMessageBox("请重新输入产品名称！") ; 
				dialog.ShowDialog();
				tb_Name.Focus();
				return 0;
			}
			else
			{
				return 1;
			}
		}

		private void btn_Modify_Click(object sender, System.EventArgs e)
		{
			if(dataValidate()==1)
			{
				// Duplicate number and name checks run only in new mode; in edit mode tb_Number is
				// disabled, so the key cannot change.
				if(ml.isValueExistInTable("ProductInfor","产品编号",tb_Number.Text.Trim())&&isNew==1)
				{
					MyMessageBox dialog=new MyMessageBox("您输入的产品编号已经存在!") ; 
					dialog.ShowDialog();
					tb_Number.Focus();
				}
				else if(ml.isValueExistInTable("ProductInfor","产品名称",tb_Name.Text.Trim())&&isNew==1)
				{
					MyMessageBox dialog=new MyMessageBox("您输入的产品名称已经存在!") ; 
					dialog.ShowDialog();
					tb_Name.Focus();
				}
				else
				{
					// Snapshot taken before any field is written, so a failed update can restore
					// the table.
					DataTable dBackup=myDataTable.Copy();
					// In new mode the row stays detached until every column is filled, then it is
					// added at the Rows.Add below.
					if(isNew==1) myDataRow=myDataTable.NewRow();
					myDataRow["产品编号"]=tb_Number.Text.Trim();
					myDataRow["产品名称"]=tb_Name.Text.Trim();
					myDataRow["拼音码"]=ml.GetFirstLetter(tb_Name.Text.Trim());
					myDataRow["产品类别"]=mcc_Class.Text;
					myDataRow["产品系列"]=mcc_Series.Text;
					myDataRow["条码"]=tb_BarCode.Text.Trim();
					// Numeric boxes are assigned as their text strings, not as decimal values.
					myDataRow["销售价"]=tb_SalePrice.Text;
					myDataRow["会员价"]=tb_MemberPrice.Text;
					myDataRow["超储界限"]=tb_OverDeposit.Text;
					myDataRow["缺货界限"]=tb_LackDeposit.Text;
					myDataRow["单位"]=tb_Unit.Text.Trim();
					myDataRow["规格"]=tb_Format.Text.Trim();
					myDataRow["销售提成1"]=tb_Deduct1.Text;
					myDataRow["销售提成2"]=tb_Deduct2.Text;
					myDataRow["销售提成3"]=tb_Deduct3.Text;
					myDataRow["销售提成4"]=tb_Deduct4.Text;
					myDataRow["是否积分"]=cb_Point.Checked;
					myDataRow["是否零售"]=cb_Sale.Checked;
					myDataRow["功效"]=tb_Effect.Text.Trim();
					myDataRow["使用方法"]=tb_Method.Text.Trim();
					myDataRow["备注"]=tb_Memo.Text.Trim();

					//处理照片
					MemoryStream MStream = new MemoryStream();
					// With no picture the photo column is left untouched, so an edit keeps the
					// stored photo. If the JPEG save throws, the exception is swallowed and the
					// save goes on without a photo.
					if(pictureBox1.Image!=null)
					{
						try
						{
							pictureBox1.Image.Save(MStream,System.Drawing.Imaging.ImageFormat.Jpeg);
							byte[] bmpBytes = MStream.ToArray();
							myDataRow["照片"]=bmpBytes;
						}
						catch(Exception eee)
						{
							eee.ToString();
						}
					}

					if(isNew==1) myDataTable.Rows.Add(myDataRow);

					// A positive count counts as success, and the form resets to new mode.
					if(dBo.UpdateDataSource(myDataTable,strUpdateSql)>0)
					{
						MyMessageBox dialog=new MyMessageBox("您输入的数据已经保存") ; 
						dialog.ShowDialog();
						dataRefresh();
					}
					else
					{
						MyMessageBox dialog=new MyMessageBox("数据保存失败！") ; 
						dialog.ShowDialog();
						// On failure the pre-save copy replaces the shared table and the form
						// closes.
						myDataTable=dBackup.Copy();
						csBasicConfig.dtProductInfor=myDataTable;
						this.Close();
					}
				}
			}
		}

		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			// Needs character index 15 of the permission string to be "1" and a selected row;
			// Position is -1 when the table is empty.
			if(csBasicConfig.strUserPower.Substring(15,1)=="1"&&myBind.Position>=0)
			{
				MyMessageBox dialog=new MyMessageBox("删除记录","是否删除，是选确定，否选取消？",1) ; 
				dialog.ShowDialog();
				if(dialog.result==1)
				{
					// Number and name are read before Delete, because a deleted row's current
					// values can no longer be read.
					string delProN=myDataTable.Rows[myBind.Position]["产品编号"].ToString();
					string delProName=myDataTable.Rows[myBind.Position]["产品名称"].ToString();
					// Single quotes are doubled for the SQL literal, so A'1 becomes A''1.
					string delProNSql=delProN.Replace("'","''");

					ml.userOperate("删除产品，产品名称是："+myDataTable.Rows[myBind.Position]["产品名称"].ToString());
					myDataTable.Rows[myBind.Position].Delete();
					dBo.UpdateDataSource(myDataTable,strUpdateSql);


					//还要删除库存里该产品
					DataTable dtStockLeft=dBo.ExecSQLQuery("Select 产品编号 From StockLeft WHERE 产品编号 = '"+delProNSql+"' And 数量>0");
					// The prompt appears only when some stock row for the product has quantity
					// above 0. The delete below removes every StockLeft row for that number,
					// including zero-quantity ones.
					if(dtStockLeft.Rows.Count>0)
					{
						MyMessageBox dialog2=new MyMessageBox("删除库存","是否删除该产品在所有仓库中的库存记录？",1) ; 
						dialog2.ShowDialog();
						if(dialog2.result==1)
						{
							ml.userOperate("删除产品库存，产品名称是："+delProName);
							string strSQL=" DELETE "+" FROM StockLeft WHERE 产品编号 = '";
							strSQL=strSQL+delProNSql+"'";
							dBo.ExecSQLNonQuery(strSQL);
						}
					}

					// Rebinds and resets the fields, so the deleted row's values no longer sit in
					// the editor.
					dataRefresh();
				}
			}
		}
		

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmProductInforSetting_Text);
			this.Close();
		}

		/// <summary>
		/// Opens the shared settings editor for the series category; the choices are only reloaded
		/// when mcc_Series next drops down.
		/// </summary>
		private void btn_SeriesSetting_Click(object sender, System.EventArgs e)
		{
			fatherForm.openOtherInforSetting("产品系列");
		}

		private void btn_ClassSetting_Click(object sender, System.EventArgs e)
		{
			fatherForm.openOtherInforSetting("产品类别");
		}

		/// <summary>
		/// Any mouse-up on the grid loads the row at the binding position into the fields and
		/// switches to edit mode.
		/// </summary>
		private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(myBind.Position>-1)
			{
				isNew=0;
				myDataRow=myDataTable.Rows[myBind.Position];
				tb_Number.Enabled=false;
				tb_Number.Text=myDataRow["产品编号"].ToString();
				tb_Name.Text=myDataRow["产品名称"].ToString();
				tb_BarCode.Text=myDataRow["条码"].ToString();
				mcc_Class.Text=myDataRow["产品类别"].ToString();
				mcc_Series.Text=myDataRow["产品系列"].ToString();
				tb_SalePrice.Text=myDataRow["销售价"].ToString();
				tb_MemberPrice.Text=myDataRow["会员价"].ToString();
				tb_OverDeposit.Text=myDataRow["超储界限"].ToString();
				tb_LackDeposit.Text=myDataRow["缺货界限"].ToString();
				tb_Unit.Text=myDataRow["单位"].ToString();
				tb_Format.Text=myDataRow["规格"].ToString();
				tb_Deduct1.Text=myDataRow["销售提成1"].ToString();
				tb_Deduct2.Text=myDataRow["销售提成2"].ToString();
				tb_Deduct3.Text=myDataRow["销售提成3"].ToString();
				tb_Deduct4.Text=myDataRow["销售提成4"].ToString();
				cb_Point.Checked=Convert.ToBoolean(myDataRow["是否积分"]);
				cb_Sale.Checked=Convert.ToBoolean(myDataRow["是否零售"]);
				tb_Effect.Text=myDataRow["功效"].ToString();
				tb_Method.Text=myDataRow["使用方法"].ToString();
				// A byte[] prints as "System.Byte[]", longer than 10 characters, while DBNull
				// prints as an empty string, so this test separates a stored photo from none.
				if(myDataRow["照片"].ToString().Length>10)
				{
					byte[] data = new byte[0];
					data = (byte[])myDataRow["照片"];
					int arrLength = 0;
					arrLength = data.GetUpperBound(0);
					MemoryStream MStream = new MemoryStream(data, true);
					MStream.Write(data, 0, arrLength);
					// The stream is rewound to the first byte, so the Bitmap decodes from the
					// start.
					MStream.Position = 0;
					Bitmap bmpStream = new Bitmap(MStream);
					// The bitmap is copied, so the stream-backed bitmap and the stream can be
					// released; GDI+ needs the source stream open for the bitmap's whole life.
					Bitmap bmpLoadDB = new Bitmap(bmpStream);
					bmpStream.Dispose();
					MStream.Close();

					// Scaling happens only when both sides exceed the 168x160 box. For example,
					// 400x300 is stretched to 168x160 without keeping its aspect ratio, while
					// 400x100 is shown unscaled.
					if (bmpLoadDB.Width>pictureBox1.Size.Width && bmpLoadDB.Height>pictureBox1.Size.Height)
					{
						Bitmap newmap=new Bitmap(bmpLoadDB,new Size(pictureBox1.Size.Width,pictureBox1.Size.Height));
						pictureBox1.Image=newmap;
					}
					else pictureBox1.Image=bmpLoadDB;
				}
				else pictureBox1.Image=null;

				tb_Memo.Text=myDataRow["备注"].ToString();
			}
		}

		/// <summary>
		/// The items are filtered again on every drop-down, so entries added through the settings
		/// editor appear without reopening the form.
		/// </summary>
		private void mcc_Series_DropDown(object sender, System.EventArgs e)
		{
			mcc_Series.DataSource=ml.getDataByFilter(csBasicConfig.dtOtherInfor,"类别='产品系列'");
		}

		private void mcc_Class_DropDown(object sender, System.EventArgs e)
		{
			mcc_Class.DataSource=ml.getDataByFilter(csBasicConfig.dtOtherInfor,"类别='产品类别'");
		}

		/// <summary>
		/// A JPEG chosen here only replaces the displayed image; it is written to the row on the
		/// next save.
		/// </summary>
		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg= new OpenFileDialog();
			dlg.Filter="照片文件 ( jpg jpeg )|*.jpg;*.jpeg";
			DialogResult dr=dlg.ShowDialog(); 
			if(dr==DialogResult.OK)
			{            
				System.IO.FileInfo fi= new System.IO.FileInfo(dlg.FileName);
				Bitmap bmpLoadDB =new Bitmap(fi.OpenRead());
				if (bmpLoadDB.Width>pictureBox1.Size.Width && bmpLoadDB.Height>pictureBox1.Size.Height)
				{
					Bitmap newmap=new Bitmap(bmpLoadDB,new Size(pictureBox1.Size.Width,pictureBox1.Size.Height));
					pictureBox1.Image=newmap;
				}
				else pictureBox1.Image=bmpLoadDB;
			}
			dlg.Dispose();
		}

		private void btnExport_Click(object sender, System.EventArgs e)
		{
			// Export permission is character index 16 of the permission string; the whole bound
			// table is exported, not just the filtered grid rows.
			if(csBasicConfig.strUserPower.Substring(16,1)=="1")
			{
				string name="产品资料";
				SaveFileDialog fd=new SaveFileDialog();
				fd.Title="请输入要导出的文件名称，然后单击保存";
				fd.FileName=name;
				fd.Filter="Excel工作表(xls)|*.xls";
				fd.RestoreDirectory=true;
				if(fd.ShowDialog()==DialogResult.OK)
				{
					ml.Export(myDataTable,name,fd.FileName);
					MyMessageBox dialog=new MyMessageBox("数据已导出！") ; 
					dialog.ShowDialog();
				}
			}
			else
			{
				MyMessageBox dialog=new MyMessageBox("没有导出权限！") ; 
				dialog.ShowDialog();
			}
		}

		/// <summary>
		/// Leaving the sale price box always overwrites the member price, including one typed
		/// earlier.
		/// </summary>
		private void tb_SalePrice_Leave(object sender, System.EventArgs e)
		{
			tb_MemberPrice.Text=tb_SalePrice.Text;
		}		
	}
}
