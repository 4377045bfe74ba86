/*
 * A form for entering or editing one hair-colouring record of a customer, stored as one row of
 * DyeHairRecord. The customer is chosen through the member combo or the fmMemberSelect dialog, and
 * both fill tb_MemberName and strMemberNumber; Save refuses to run while the name is empty. When
 * setFillData has set a record number in autoNumber, the form loads that row into the controls and
 * Save updates that row; otherwise Save inserts a new row. Three 其他 check boxes enable their
 * matching text boxes, and their ticked state is not stored but derived from whether that text is
 * non-empty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace elvetra
{
	/// <summary>
	/// fmMemberDyeHairRecord 顾客染发记录：颜色分析、产品种类、染发技巧、停放时间、颜色配方，存入 DyeHairRecord。
	/// </summary>
	public class fmMemberDyeHairRecord : fmBaseForm
	{
		#region 成员变量声明
		/// <summary>
		/// Customer number written with the record; it is set by member selection or by loading a
		/// record.
		/// </summary>
		string strMemberNumber;
		/// <summary>
		/// Holds the result of the last record load.
		/// </summary>
		DataTable myDataTable = new DataTable();
		csDataBaseOperator dBo = new csDataBaseOperator ();
		/// <summary>
		/// Used here only to log entering and leaving the form.
		/// </summary>
		csMakeLog ml = new csMakeLog();
		/// <summary>
		/// Number of the row being edited; an empty string means the form creates a new record.
		/// </summary>
		string autoNumber = "";
		#endregion
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label3;
		private Janus.Windows.GridEX.EditControls.EditBox tb01;
		private System.Windows.Forms.Label label4;
		private Janus.Windows.GridEX.EditControls.EditBox tb02;
		private System.Windows.Forms.Label label5;
		private Janus.Windows.GridEX.EditControls.EditBox tb03;
		private System.Windows.Forms.Label label7;
		private Janus.Windows.GridEX.EditControls.EditBox tb04;
		private System.Windows.Forms.Label label8;
		private Janus.Windows.GridEX.EditControls.EditBox tb05;
		private System.Windows.Forms.CheckBox cb06;
		private Janus.Windows.GridEX.EditControls.EditBox tb06;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox cb07;
		private System.Windows.Forms.CheckBox cb08;
		private System.Windows.Forms.CheckBox cb09;
		private System.Windows.Forms.CheckBox cb10;
		private System.Windows.Forms.CheckBox cb11;
		private System.Windows.Forms.CheckBox cb12;
		private System.Windows.Forms.CheckBox cb13;
		private Janus.Windows.GridEX.EditControls.EditBox tb13;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox cb14;
		private System.Windows.Forms.CheckBox cb15;
		private System.Windows.Forms.CheckBox cb16;
		private System.Windows.Forms.CheckBox cb17;
		private Janus.Windows.GridEX.EditControls.EditBox tb17;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label10;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb18;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb19;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label15;
		private Janus.Windows.GridEX.EditControls.EditBox tb20;
		private System.Windows.Forms.Label label16;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb23;
		private System.Windows.Forms.Label label17;
		private Janus.Windows.GridEX.EditControls.EditBox tb21;
		private System.Windows.Forms.Label label18;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb24;
		private System.Windows.Forms.Label label19;
		private Janus.Windows.GridEX.EditControls.EditBox tb22;
		private System.Windows.Forms.Label label20;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb25;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label21;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb26;
		private System.Windows.Forms.Label label22;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb27;
		private System.Windows.Forms.Label label23;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb28;
		private System.Windows.Forms.Label label24;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb29;
		private System.Windows.Forms.Label label25;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb30;
		private System.Windows.Forms.Label label26;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb31;
		private System.Windows.Forms.GroupBox groupBox8;
		private Janus.Windows.GridEX.EditControls.EditBox rb01;
		private System.Windows.Forms.GroupBox groupBox9;
		private Janus.Windows.GridEX.EditControls.EditBox rb02;
		private System.Windows.Forms.GroupBox groupBox10;
		private Janus.Windows.GridEX.EditControls.EditBox rb03;
		private System.Windows.Forms.GroupBox groupBox11;
		private Janus.Windows.GridEX.EditControls.EditBox rb04;
		private System.Windows.Forms.Label tb_MemberName;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_Date;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_MemberInfor;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Beautician;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Operator;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		protected Janus.Windows.EditControls.UIButton btnSave;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private System.ComponentModel.Container components = null;

		public fmMemberDyeHairRecord()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on the Dispose path; the finalizer path goes
			// straight to the base class.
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
			Janus.Windows.GridEX.GridEXLayout mcc_MemberInfor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_Beautician_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_Operator_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmMemberDyeHairRecord));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tb01 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tb02 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tb03 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tb04 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tb05 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.cb06 = new System.Windows.Forms.CheckBox();
			this.tb06 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cb07 = new System.Windows.Forms.CheckBox();
			this.cb08 = new System.Windows.Forms.CheckBox();
			this.cb09 = new System.Windows.Forms.CheckBox();
			this.cb10 = new System.Windows.Forms.CheckBox();
			this.cb11 = new System.Windows.Forms.CheckBox();
			this.cb12 = new System.Windows.Forms.CheckBox();
			this.cb13 = new System.Windows.Forms.CheckBox();
			this.tb13 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cb14 = new System.Windows.Forms.CheckBox();
			this.cb15 = new System.Windows.Forms.CheckBox();
			this.cb16 = new System.Windows.Forms.CheckBox();
			this.cb17 = new System.Windows.Forms.CheckBox();
			this.tb17 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tb18 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.tb19 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label14 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.tb20 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label16 = new System.Windows.Forms.Label();
			this.tb23 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label17 = new System.Windows.Forms.Label();
			this.tb21 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label18 = new System.Windows.Forms.Label();
			this.tb24 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label19 = new System.Windows.Forms.Label();
			this.tb22 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label20 = new System.Windows.Forms.Label();
			this.tb25 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label21 = new System.Windows.Forms.Label();
			this.tb26 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label22 = new System.Windows.Forms.Label();
			this.tb27 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label23 = new System.Windows.Forms.Label();
			this.tb28 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label24 = new System.Windows.Forms.Label();
			this.tb29 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label25 = new System.Windows.Forms.Label();
			this.tb30 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label26 = new System.Windows.Forms.Label();
			this.tb31 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.rb01 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.rb02 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.rb03 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.rb04 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.tb_MemberName = new System.Windows.Forms.Label();
			this.dt_Date = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.mcc_MemberInfor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.mcc_Beautician = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.mcc_Operator = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this.btnSave = new Janus.Windows.EditControls.UIButton();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(72, 42);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "选择顾客：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(280, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 17);
			this.label2.TabIndex = 2;
			this.label2.Text = "顾客姓名：";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label9.Location = new System.Drawing.Point(494, 42);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(48, 17);
			this.label9.TabIndex = 3;
			this.label9.Text = "日 期：";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label13.Location = new System.Drawing.Point(84, 74);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 17);
			this.label13.TabIndex = 4;
			this.label13.Text = "涂放员：";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label6.Location = new System.Drawing.Point(292, 74);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 17);
			this.label6.TabIndex = 5;
			this.label6.Text = "接待员：";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.groupBox4);
			this.groupBox1.Controls.Add(this.groupBox5);
			this.groupBox1.Controls.Add(this.groupBox6);
			this.groupBox1.Controls.Add(this.groupBox7);
			this.groupBox1.Controls.Add(this.groupBox8);
			this.groupBox1.Controls.Add(this.groupBox9);
			this.groupBox1.Controls.Add(this.groupBox10);
			this.groupBox1.Controls.Add(this.groupBox11);
			this.groupBox1.Location = new System.Drawing.Point(8, 96);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(808, 480);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.tb01);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.tb02);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.tb03);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.tb04);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.tb05);
			this.groupBox2.Controls.Add(this.cb06);
			this.groupBox2.Controls.Add(this.tb06);
			this.groupBox2.Location = new System.Drawing.Point(8, 16);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(792, 80);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "颜色分析";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 8;
			this.label3.Text = "头发色度：";
			// 
			// tb01
			// 
			this.tb01.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb01.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb01.Location = new System.Drawing.Point(80, 20);
			this.tb01.Name = "tb01";
			this.tb01.Size = new System.Drawing.Size(112, 21);
			this.tb01.TabIndex = 9;
			this.tb01.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(200, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 16);
			this.label4.TabIndex = 10;
			this.label4.Text = "头发色调：";
			// 
			// tb02
			// 
			this.tb02.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb02.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb02.Location = new System.Drawing.Point(272, 20);
			this.tb02.Name = "tb02";
			this.tb02.Size = new System.Drawing.Size(112, 21);
			this.tb02.TabIndex = 11;
			this.tb02.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb02.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(392, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 16);
			this.label5.TabIndex = 12;
			this.label5.Text = "自然发色：";
			// 
			// tb03
			// 
			this.tb03.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb03.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb03.Location = new System.Drawing.Point(464, 20);
			this.tb03.Name = "tb03";
			this.tb03.Size = new System.Drawing.Size(112, 21);
			this.tb03.TabIndex = 13;
			this.tb03.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb03.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(584, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(64, 16);
			this.label7.TabIndex = 14;
			this.label7.Text = "白发成份：";
			// 
			// tb04
			// 
			this.tb04.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb04.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb04.Location = new System.Drawing.Point(656, 20);
			this.tb04.Name = "tb04";
			this.tb04.Size = new System.Drawing.Size(112, 21);
			this.tb04.TabIndex = 15;
			this.tb04.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb04.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 52);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(104, 16);
			this.label8.TabIndex = 16;
			this.label8.Text = "发茎及发梢颜色：";
			// 
			// tb05
			// 
			this.tb05.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb05.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb05.Location = new System.Drawing.Point(112, 48);
			this.tb05.Name = "tb05";
			this.tb05.Size = new System.Drawing.Size(160, 21);
			this.tb05.TabIndex = 17;
			this.tb05.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb05.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// cb06
			// 
			this.cb06.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb06.Location = new System.Drawing.Point(296, 46);
			this.cb06.Name = "cb06";
			this.cb06.Size = new System.Drawing.Size(72, 24);
			this.cb06.TabIndex = 18;
			this.cb06.Text = "其他";
			this.cb06.CheckedChanged += new System.EventHandler(this.cb06_CheckedChanged);
			// 
			// tb06
			// 
			this.tb06.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb06.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb06.Location = new System.Drawing.Point(368, 48);
			this.tb06.Name = "tb06";
			this.tb06.Size = new System.Drawing.Size(408, 21);
			this.tb06.TabIndex = 19;
			this.tb06.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb06.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cb07);
			this.groupBox3.Controls.Add(this.cb08);
			this.groupBox3.Controls.Add(this.cb09);
			this.groupBox3.Controls.Add(this.cb10);
			this.groupBox3.Controls.Add(this.cb11);
			this.groupBox3.Controls.Add(this.cb12);
			this.groupBox3.Controls.Add(this.cb13);
			this.groupBox3.Controls.Add(this.tb13);
			this.groupBox3.Location = new System.Drawing.Point(8, 104);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(392, 80);
			this.groupBox3.TabIndex = 20;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "产品种类";
			// 
			// cb07
			// 
			this.cb07.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb07.Location = new System.Drawing.Point(8, 20);
			this.cb07.Name = "cb07";
			this.cb07.Size = new System.Drawing.Size(88, 24);
			this.cb07.TabIndex = 21;
			this.cb07.Text = "半永久";
			// 
			// cb08
			// 
			this.cb08.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb08.Location = new System.Drawing.Point(96, 20);
			this.cb08.Name = "cb08";
			this.cb08.Size = new System.Drawing.Size(112, 24);
			this.cb08.TabIndex = 22;
			this.cb08.Text = "氧化性半永久";
			// 
			// cb09
			// 
			this.cb09.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb09.Location = new System.Drawing.Point(208, 20);
			this.cb09.Name = "cb09";
			this.cb09.Size = new System.Drawing.Size(88, 24);
			this.cb09.TabIndex = 23;
			this.cb09.Text = "普通";
			// 
			// cb10
			// 
			this.cb10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb10.Location = new System.Drawing.Point(296, 20);
			this.cb10.Name = "cb10";
			this.cb10.Size = new System.Drawing.Size(88, 24);
			this.cb10.TabIndex = 24;
			this.cb10.Text = "染浅";
			// 
			// cb11
			// 
			this.cb11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb11.Location = new System.Drawing.Point(8, 46);
			this.cb11.Name = "cb11";
			this.cb11.Size = new System.Drawing.Size(88, 24);
			this.cb11.TabIndex = 25;
			this.cb11.Text = "条染";
			// 
			// cb12
			// 
			this.cb12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb12.Location = new System.Drawing.Point(96, 46);
			this.cb12.Name = "cb12";
			this.cb12.Size = new System.Drawing.Size(88, 24);
			this.cb12.TabIndex = 26;
			this.cb12.Text = "去色";
			// 
			// cb13
			// 
			this.cb13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb13.Location = new System.Drawing.Point(208, 46);
			this.cb13.Name = "cb13";
			this.cb13.Size = new System.Drawing.Size(56, 24);
			this.cb13.TabIndex = 27;
			this.cb13.Text = "其他";
			this.cb13.CheckedChanged += new System.EventHandler(this.cb13_CheckedChanged);
			// 
			// tb13
			// 
			this.tb13.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb13.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb13.Location = new System.Drawing.Point(264, 48);
			this.tb13.Name = "tb13";
			this.tb13.Size = new System.Drawing.Size(120, 21);
			this.tb13.TabIndex = 28;
			this.tb13.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb13.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cb14);
			this.groupBox4.Controls.Add(this.cb15);
			this.groupBox4.Controls.Add(this.cb16);
			this.groupBox4.Controls.Add(this.cb17);
			this.groupBox4.Controls.Add(this.tb17);
			this.groupBox4.Location = new System.Drawing.Point(408, 104);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(392, 80);
			this.groupBox4.TabIndex = 29;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "染发技巧";
			// 
			// cb14
			// 
			this.cb14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb14.Location = new System.Drawing.Point(8, 20);
			this.cb14.Name = "cb14";
			this.cb14.Size = new System.Drawing.Size(96, 24);
			this.cb14.TabIndex = 30;
			this.cb14.Text = "发根补染";
			// 
			// cb15
			// 
			this.cb15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb15.Location = new System.Drawing.Point(104, 20);
			this.cb15.Name = "cb15";
			this.cb15.Size = new System.Drawing.Size(96, 24);
			this.cb15.TabIndex = 31;
			this.cb15.Text = "一次涂放";
			// 
			// cb16
			// 
			this.cb16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb16.Location = new System.Drawing.Point(200, 20);
			this.cb16.Name = "cb16";
			this.cb16.Size = new System.Drawing.Size(96, 24);
			this.cb16.TabIndex = 32;
			this.cb16.Text = "分段涂放";
			// 
			// cb17
			// 
			this.cb17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb17.Location = new System.Drawing.Point(8, 46);
			this.cb17.Name = "cb17";
			this.cb17.Size = new System.Drawing.Size(72, 24);
			this.cb17.TabIndex = 33;
			this.cb17.Text = "其他";
			this.cb17.CheckedChanged += new System.EventHandler(this.cb17_CheckedChanged);
			// 
			// tb17
			// 
			this.tb17.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb17.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb17.Location = new System.Drawing.Point(80, 48);
			this.tb17.Name = "tb17";
			this.tb17.Size = new System.Drawing.Size(304, 21);
			this.tb17.TabIndex = 34;
			this.tb17.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb17.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label10);
			this.groupBox5.Controls.Add(this.tb18);
			this.groupBox5.Controls.Add(this.label11);
			this.groupBox5.Controls.Add(this.label12);
			this.groupBox5.Controls.Add(this.tb19);
			this.groupBox5.Controls.Add(this.label14);
			this.groupBox5.Location = new System.Drawing.Point(8, 192);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(392, 80);
			this.groupBox5.TabIndex = 35;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "停放时间";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 24);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(72, 16);
			this.label10.TabIndex = 36;
			this.label10.Text = "用Climazon";
			// 
			// tb18
			// 
			this.tb18.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb18.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb18.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.IntegralPart;
			this.tb18.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb18.Location = new System.Drawing.Point(88, 22);
			this.tb18.MaxLength = 5;
			this.tb18.Name = "tb18";
			this.tb18.Size = new System.Drawing.Size(56, 21);
			this.tb18.TabIndex = 37;
			this.tb18.Text = "0";
			this.tb18.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb18.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(152, 24);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(32, 16);
			this.label11.TabIndex = 38;
			this.label11.Text = "分钟";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(8, 52);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 16);
			this.label12.TabIndex = 39;
			this.label12.Text = "不加热：";
			// 
			// tb19
			// 
			this.tb19.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb19.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb19.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.IntegralPart;
			this.tb19.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb19.Location = new System.Drawing.Point(88, 50);
			this.tb19.MaxLength = 5;
			this.tb19.Name = "tb19";
			this.tb19.Size = new System.Drawing.Size(56, 21);
			this.tb19.TabIndex = 40;
			this.tb19.Text = "0";
			this.tb19.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb19.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(152, 52);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(32, 16);
			this.label14.TabIndex = 41;
			this.label14.Text = "分钟";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label15);
			this.groupBox6.Controls.Add(this.tb20);
			this.groupBox6.Controls.Add(this.label16);
			this.groupBox6.Controls.Add(this.tb23);
			this.groupBox6.Controls.Add(this.label17);
			this.groupBox6.Controls.Add(this.tb21);
			this.groupBox6.Controls.Add(this.label18);
			this.groupBox6.Controls.Add(this.tb24);
			this.groupBox6.Controls.Add(this.label19);
			this.groupBox6.Controls.Add(this.tb22);
			this.groupBox6.Controls.Add(this.label20);
			this.groupBox6.Controls.Add(this.tb25);
			this.groupBox6.Location = new System.Drawing.Point(408, 192);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(392, 136);
			this.groupBox6.TabIndex = 42;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "颜色配方";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(8, 26);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(56, 16);
			this.label15.TabIndex = 43;
			this.label15.Text = "颜色一：";
			// 
			// tb20
			// 
			this.tb20.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb20.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb20.Location = new System.Drawing.Point(64, 24);
			this.tb20.Name = "tb20";
			this.tb20.Size = new System.Drawing.Size(160, 21);
			this.tb20.TabIndex = 44;
			this.tb20.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb20.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(240, 26);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(48, 16);
			this.label16.TabIndex = 45;
			this.label16.Text = "份量：";
			// 
			// tb23
			// 
			this.tb23.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb23.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb23.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.IntegralPart;
			this.tb23.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb23.Location = new System.Drawing.Point(288, 24);
			this.tb23.MaxLength = 5;
			this.tb23.Name = "tb23";
			this.tb23.Size = new System.Drawing.Size(56, 21);
			this.tb23.TabIndex = 46;
			this.tb23.Text = "0";
			this.tb23.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb23.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(8, 58);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(56, 16);
			this.label17.TabIndex = 47;
			this.label17.Text = "颜色二：";
			// 
			// tb21
			// 
			this.tb21.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb21.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb21.Location = new System.Drawing.Point(64, 56);
			this.tb21.Name = "tb21";
			this.tb21.Size = new System.Drawing.Size(160, 21);
			this.tb21.TabIndex = 48;
			this.tb21.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb21.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(240, 58);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(48, 16);
			this.label18.TabIndex = 49;
			this.label18.Text = "份量：";
			// 
			// tb24
			// 
			this.tb24.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb24.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb24.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.IntegralPart;
			this.tb24.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb24.Location = new System.Drawing.Point(288, 56);
			this.tb24.MaxLength = 5;
			this.tb24.Name = "tb24";
			this.tb24.Size = new System.Drawing.Size(56, 21);
			this.tb24.TabIndex = 50;
			this.tb24.Text = "0";
			this.tb24.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb24.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(8, 90);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(56, 16);
			this.label19.TabIndex = 51;
			this.label19.Text = "颜色三：";
			// 
			// tb22
			// 
			this.tb22.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb22.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb22.Location = new System.Drawing.Point(64, 88);
			this.tb22.Name = "tb22";
			this.tb22.Size = new System.Drawing.Size(160, 21);
			this.tb22.TabIndex = 52;
			this.tb22.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb22.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(240, 90);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(48, 16);
			this.label20.TabIndex = 53;
			this.label20.Text = "份量：";
			// 
			// tb25
			// 
			this.tb25.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb25.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb25.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.IntegralPart;
			this.tb25.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb25.Location = new System.Drawing.Point(288, 88);
			this.tb25.MaxLength = 5;
			this.tb25.Name = "tb25";
			this.tb25.Size = new System.Drawing.Size(56, 21);
			this.tb25.TabIndex = 54;
			this.tb25.Text = "0";
			this.tb25.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb25.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.label21);
			this.groupBox7.Controls.Add(this.tb26);
			this.groupBox7.Controls.Add(this.label22);
			this.groupBox7.Controls.Add(this.tb27);
			this.groupBox7.Controls.Add(this.label23);
			this.groupBox7.Controls.Add(this.tb28);
			this.groupBox7.Controls.Add(this.label24);
			this.groupBox7.Controls.Add(this.tb29);
			this.groupBox7.Controls.Add(this.label25);
			this.groupBox7.Controls.Add(this.tb30);
			this.groupBox7.Controls.Add(this.label26);
			this.groupBox7.Controls.Add(this.tb31);
			this.groupBox7.Location = new System.Drawing.Point(8, 280);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(392, 104);
			this.groupBox7.TabIndex = 55;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "双氧及乳剂";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(8, 24);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(72, 16);
			this.label21.TabIndex = 56;
			this.label21.Text = "双氧油：";
			// 
			// tb26
			// 
			this.tb26.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb26.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb26.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.IntegralPart;
			this.tb26.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb26.Location = new System.Drawing.Point(88, 22);
			this.tb26.MaxLength = 5;
			this.tb26.Name = "tb26";
			this.tb26.Size = new System.Drawing.Size(56, 21);
			this.tb26.TabIndex = 57;
			this.tb26.Text = "0";
			this.tb26.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb26.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(152, 24);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(72, 16);
			this.label22.TabIndex = 58;
			this.label22.Text = "%   份量：";
			// 
			// tb27
			// 
			this.tb27.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb27.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb27.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.IntegralPart;
			this.tb27.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb27.Location = new System.Drawing.Point(224, 22);
			this.tb27.MaxLength = 5;
			this.tb27.Name = "tb27";
			this.tb27.Size = new System.Drawing.Size(56, 21);
			this.tb27.TabIndex = 59;
			this.tb27.Text = "0";
			this.tb27.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb27.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(8, 50);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(72, 16);
			this.label23.TabIndex = 60;
			this.label23.Text = "双氧水：";
			// 
			// tb28
			// 
			this.tb28.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb28.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb28.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.IntegralPart;
			this.tb28.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb28.Location = new System.Drawing.Point(88, 48);
			this.tb28.MaxLength = 5;
			this.tb28.Name = "tb28";
			this.tb28.Size = new System.Drawing.Size(56, 21);
			this.tb28.TabIndex = 61;
			this.tb28.Text = "0";
			this.tb28.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb28.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(152, 50);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(72, 16);
			this.label24.TabIndex = 62;
			this.label24.Text = "%   份量：";
			// 
			// tb29
			// 
			this.tb29.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb29.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb29.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.IntegralPart;
			this.tb29.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb29.Location = new System.Drawing.Point(224, 48);
			this.tb29.MaxLength = 5;
			this.tb29.Name = "tb29";
			this.tb29.Size = new System.Drawing.Size(56, 21);
			this.tb29.TabIndex = 63;
			this.tb29.Text = "0";
			this.tb29.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb29.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(8, 76);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(72, 16);
			this.label25.TabIndex = 64;
			this.label25.Text = "丝采乳剂：";
			// 
			// tb30
			// 
			this.tb30.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb30.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb30.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.IntegralPart;
			this.tb30.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb30.Location = new System.Drawing.Point(88, 74);
			this.tb30.MaxLength = 5;
			this.tb30.Name = "tb30";
			this.tb30.Size = new System.Drawing.Size(56, 21);
			this.tb30.TabIndex = 65;
			this.tb30.Text = "0";
			this.tb30.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb30.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(152, 76);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(72, 16);
			this.label26.TabIndex = 66;
			this.label26.Text = "%   份量：";
			// 
			// tb31
			// 
			this.tb31.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb31.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb31.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.IntegralPart;
			this.tb31.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb31.Location = new System.Drawing.Point(224, 74);
			this.tb31.MaxLength = 5;
			this.tb31.Name = "tb31";
			this.tb31.Size = new System.Drawing.Size(56, 21);
			this.tb31.TabIndex = 67;
			this.tb31.Text = "0";
			this.tb31.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb31.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.rb01);
			this.groupBox8.Location = new System.Drawing.Point(408, 336);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(392, 48);
			this.groupBox8.TabIndex = 68;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "颜色均衡";
			// 
			// rb01
			// 
			this.rb01.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rb01.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rb01.Location = new System.Drawing.Point(8, 18);
			this.rb01.Name = "rb01";
			this.rb01.Size = new System.Drawing.Size(376, 21);
			this.rb01.TabIndex = 69;
			this.rb01.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.rb01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.rb02);
			this.groupBox9.Location = new System.Drawing.Point(8, 388);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(392, 40);
			this.groupBox9.TabIndex = 70;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "染后护理";
			// 
			// rb02
			// 
			this.rb02.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rb02.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rb02.Location = new System.Drawing.Point(8, 14);
			this.rb02.Name = "rb02";
			this.rb02.Size = new System.Drawing.Size(376, 21);
			this.rb02.TabIndex = 71;
			this.rb02.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.rb02.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.rb03);
			this.groupBox10.Location = new System.Drawing.Point(408, 388);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(392, 40);
			this.groupBox10.TabIndex = 72;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "家用产品建议";
			// 
			// rb03
			// 
			this.rb03.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rb03.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rb03.Location = new System.Drawing.Point(8, 14);
			this.rb03.Name = "rb03";
			this.rb03.Size = new System.Drawing.Size(376, 21);
			this.rb03.TabIndex = 73;
			this.rb03.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.rb03.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.rb04);
			this.groupBox11.Location = new System.Drawing.Point(8, 430);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(792, 44);
			this.groupBox11.TabIndex = 74;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "备注";
			// 
			// rb04
			// 
			this.rb04.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rb04.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rb04.Location = new System.Drawing.Point(8, 14);
			this.rb04.Multiline = true;
			this.rb04.Name = "rb04";
			this.rb04.Size = new System.Drawing.Size(776, 24);
			this.rb04.TabIndex = 75;
			this.rb04.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.rb04.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// dt_Date
			// 
			this.dt_Date.BindableValue = new System.DateTime(2005, 6, 30, 0, 0, 0, 0);
			this.dt_Date.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
			this.dt_Date.DropDownCalendar.Name = "";
			this.dt_Date.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
			this.dt_Date.DropDownCalendar.TabIndex = 0;
			this.dt_Date.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			this.dt_Date.Location = new System.Drawing.Point(544, 40);
			this.dt_Date.Name = "dt_Date";
			this.dt_Date.Size = new System.Drawing.Size(128, 21);
			this.dt_Date.TabIndex = 3;
			this.dt_Date.Value = new System.DateTime(2005, 6, 30, 0, 0, 0, 0);
			this.dt_Date.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			// 
			// tb_MemberName
			// 
			this.tb_MemberName.BackColor = System.Drawing.Color.Transparent;
			this.tb_MemberName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tb_MemberName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_MemberName.Location = new System.Drawing.Point(344, 40);
			this.tb_MemberName.Name = "tb_MemberName";
			this.tb_MemberName.Size = new System.Drawing.Size(120, 20);
			this.tb_MemberName.TabIndex = 2;
			this.tb_MemberName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// mcc_MemberInfor
			// 
			this.mcc_MemberInfor.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_MemberInfor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_MemberInfor_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"顾客编号\"><Caption>顾客编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position>0</Position></Column0><Column1 ID=\"顾客姓名\"><Caption>顾客姓名</Caption><DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><Position>1</Position></Column1></Columns><GroupCondition ID=\"\" /><PreviewRow>True</PreviewRow></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>顾客编号</DisplayMember><ValueMember>顾客编号</ValueMember></GridEXLayoutData>";
			this.mcc_MemberInfor.DesignTimeLayout = mcc_MemberInfor_DesignTimeLayout;
			this.mcc_MemberInfor.DisplayMember = "顾客编号";
			this.mcc_MemberInfor.Location = new System.Drawing.Point(136, 40);
			this.mcc_MemberInfor.Name = "mcc_MemberInfor";
			this.mcc_MemberInfor.Size = new System.Drawing.Size(128, 21);
			this.mcc_MemberInfor.TabIndex = 466;
			this.mcc_MemberInfor.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.mcc_MemberInfor.ValueMember = "顾客编号";
			this.mcc_MemberInfor.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.mcc_MemberInfor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_MemberInfor_MouseDown);
			this.mcc_MemberInfor.ValueChanged += new System.EventHandler(this.mcc_MemberInfor_ValueChanged);
			// 
			// mcc_Beautician
			// 
			this.mcc_Beautician.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Beautician.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_Beautician_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0</Position></Column0><Column1 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Visible>False</Visible></Column1></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>1</ColIndex><GroupPrefix /><GroupInterval>Value</GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工姓名</ValueMember></GridEXLayoutData>";
			this.mcc_Beautician.DesignTimeLayout = mcc_Beautician_DesignTimeLayout;
			this.mcc_Beautician.DisplayMember = "员工姓名";
			this.mcc_Beautician.Location = new System.Drawing.Point(136, 72);
			this.mcc_Beautician.Name = "mcc_Beautician";
			this.mcc_Beautician.Size = new System.Drawing.Size(128, 21);
			this.mcc_Beautician.TabIndex = 467;
			this.mcc_Beautician.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.mcc_Beautician.ValueMember = "员工姓名";
			this.mcc_Beautician.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// mcc_Operator
			// 
			this.mcc_Operator.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Operator.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_Operator_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0</Position></Column0><Column1 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Visible>False</Visible></Column1></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>1</ColIndex><GroupPrefix /><GroupInterval>Value</GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工姓名</ValueMember></GridEXLayoutData>";
			this.mcc_Operator.DesignTimeLayout = mcc_Operator_DesignTimeLayout;
			this.mcc_Operator.DisplayMember = "员工姓名";
			this.mcc_Operator.Location = new System.Drawing.Point(344, 72);
			this.mcc_Operator.Name = "mcc_Operator";
			this.mcc_Operator.Size = new System.Drawing.Size(120, 21);
			this.mcc_Operator.TabIndex = 468;
			this.mcc_Operator.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.mcc_Operator.ValueMember = "员工姓名";
			this.mcc_Operator.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox1.Controls.Add(this.btnSave);
			this.uiGroupBox1.Controls.Add(this.btnExit);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 589);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(826, 48);
			this.uiGroupBox1.TabIndex = 470;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// btnSave
			// 
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
			this.btnSave.Location = new System.Drawing.Point(288, 8);
			this.btnSave.Name = "btnSave";
			this.btnSave.ShowFocusRectangle = false;
			this.btnSave.Size = new System.Drawing.Size(96, 26);
			this.btnSave.TabIndex = 170;
			this.btnSave.Text = "保 存(&S)";
			this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnSave.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
			this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
			this.btnExit.Location = new System.Drawing.Point(496, 8);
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
			this.uiGroupBox2.Controls.Add(this.label1);
			this.uiGroupBox2.Controls.Add(this.label2);
			this.uiGroupBox2.Controls.Add(this.label9);
			this.uiGroupBox2.Controls.Add(this.label13);
			this.uiGroupBox2.Controls.Add(this.label6);
			this.uiGroupBox2.Controls.Add(this.groupBox1);
			this.uiGroupBox2.Controls.Add(this.dt_Date);
			this.uiGroupBox2.Controls.Add(this.tb_MemberName);
			this.uiGroupBox2.Controls.Add(this.mcc_MemberInfor);
			this.uiGroupBox2.Controls.Add(this.mcc_Beautician);
			this.uiGroupBox2.Controls.Add(this.mcc_Operator);
			this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(826, 589);
			this.uiGroupBox2.TabIndex = 471;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// fmMemberDyeHairRecord
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(826, 637);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmMemberDyeHairRecord";
			this.Text = "fmMemberDyeHairRecord";
			this.Load += new System.EventHandler(this.fmMemberDyeHairRecord_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 退出
		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			// Logs leaving under the same title that was used when the form was entered.
			ml.userOut(csBasicConfig.fmMemberDyeHairRecord_Text);
			this.Close();
		}
		#endregion

		#region Form Load
		private void fmMemberDyeHairRecord_Load(object sender, System.EventArgs e)
		{
			this.Text = csBasicConfig.fmMemberDyeHairRecord_Text;
			ml.userEnter(csBasicConfig.fmMemberDyeHairRecord_Text);
			// The date is reset to now on every load.
			dt_Date.Value = System.DateTime.Now;
			// Both employee combos share the one employee table held by csBasicConfig.
			mcc_Beautician.DataSource = csBasicConfig.dtEmployeeInfor;
			mcc_Operator.DataSource = csBasicConfig.dtEmployeeInfor;
			mcc_MemberInfor.DataSource = csBasicConfig.dtMemberInfor;
			// If setFillData ran before the form was shown, the record is loaded again here, so
			// its saved date replaces the current date set above and the controls are filled after
			// the combos have their data sources.
			if(autoNumber != "")
				fillData();
		}
		#endregion

		#region 选择checkbox相应控件才可以填写
		private void cb06_CheckedChanged(object sender, System.EventArgs e)
		{
			// Ticking 其他 enables its text box and moves focus there; unticking only disables it
			// and keeps any text, which Save still writes.
			if(cb06.Checked)
			{
				tb06.Enabled = true;
				tb06.Focus();
			}
			else
				tb06.Enabled = false;
		}

		private void cb13_CheckedChanged(object sender, System.EventArgs e)
		{
			if(cb13.Checked)
			{
				tb13.Enabled = true;
				tb13.Focus();
			}
			else
				tb13.Enabled = false;
		}

		private void cb17_CheckedChanged(object sender, System.EventArgs e)
		{
			if(cb17.Checked)
			{
				tb17.Enabled = true;
				tb17.Focus();
			}
			else
				tb17.Enabled = false;
		}
		#endregion

		#region 读取数据
		void fillData()
		{
			string sqlStr = "SELECT * FROM DyeHairRecord WHERE 编号 =";
			// The number goes through Int64 and is printed in invariant form, so only digits reach
			// the SQL; a non-numeric autoNumber throws FormatException here.
			sqlStr += System.Convert.ToInt64(autoNumber).ToString(System.Globalization.CultureInfo.InvariantCulture);
			myDataTable = dBo.ExecSQLQuery(sqlStr);
			// An unknown number leaves every control as it was.
			if(myDataTable.Rows.Count>0)
			{
				DataRow dr = myDataTable.Rows[0];
				tb_MemberName.Text = dr["顾客姓名"].ToString();
				strMemberNumber = dr["顾客编号"].ToString();
				dt_Date.Text = dr["日期"].ToString();
				mcc_Beautician.Text = dr["涂放员"].ToString();
				mcc_Operator.Text = dr["接待员"].ToString();
				tb01.Text = dr["头发色度"].ToString();
				tb02.Text = dr["头发色调"].ToString();
				tb03.Text = dr["自然发色"].ToString();
				tb04.Text = dr["白发成份"].ToString();
				tb05.Text = dr["发茎及发梢颜色"].ToString();
				tb06.Text = dr["颜色分析其他"].ToString();
				// 其他 is ticked exactly when its text is non-empty; when that changes the state,
				// CheckedChanged also enables or disables the text box.
				cb06.Checked = tb06.Text.Length > 0;
				// Flag columns hold the text that Save writes, True or False, which
				// Convert.ToBoolean accepts in any case; an empty value from NULL throws
				// FormatException.
				cb07.Checked = System.Convert.ToBoolean(dr["半永久"].ToString());
				cb08.Checked = System.Convert.ToBoolean(dr["氧化性半永久"].ToString());
				cb09.Checked = System.Convert.ToBoolean(dr["普通"].ToString());
				cb10.Checked = System.Convert.ToBoolean(dr["染浅"].ToString());
				cb11.Checked = System.Convert.ToBoolean(dr["条染"].ToString());
				cb12.Checked = System.Convert.ToBoolean(dr["去色"].ToString());
				tb13.Text = dr["产品种类其他"].ToString();
				cb13.Checked = tb13.Text.Length > 0;
				cb14.Checked = System.Convert.ToBoolean(dr["发根补染"].ToString());
				cb15.Checked = System.Convert.ToBoolean(dr["一次涂放"].ToString());
				cb16.Checked = System.Convert.ToBoolean(dr["分段涂放"].ToString());
				tb17.Text = dr["染发技巧其他"].ToString();
				cb17.Checked = tb17.Text.Length > 0;
				// Numeric columns are shown as text in the numeric boxes.
				tb18.Text = dr["Climazon"].ToString();
				tb19.Text = dr["不加热"].ToString();
				tb20.Text = dr["颜色一"].ToString();
				tb21.Text = dr["颜色二"].ToString();
				tb22.Text = dr["颜色三"].ToString();
				tb23.Text = dr["份量一"].ToString();
				tb24.Text = dr["份量二"].ToString();
				tb25.Text = dr["份量三"].ToString();
				tb26.Text = dr["双氧油百分比"].ToString();
				tb27.Text = dr["双氧油份量"].ToString();
				tb28.Text = dr["双氧水百分比"].ToString();
				tb29.Text = dr["双氧水份量"].ToString();
				tb30.Text = dr["丝采乳剂百分比"].ToString();
				tb31.Text = dr["丝采乳剂份量"].ToString();
				rb01.Text = dr["颜色均衡"].ToString();
				rb02.Text = dr["染后护理"].ToString();
				rb03.Text = dr["家用产品建议"].ToString();
				rb04.Text = dr["备注"].ToString();
			}
		}
		#endregion

		#region 储存数据
		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			// The name label is filled only by member selection or by loading, so it is the check
			// that a customer has been chosen.
			if(tb_MemberName.Text !="")
			{
				// The INSERT is always built first and replaced by an UPDATE when a record is
				// open; both must name the same columns that fillData reads.
				string sqlStr = " INSERT INTO DyeHairRecord ( 顾客编号, 顾客姓名, 涂放员, 接待员, 日期, 头发色度, 头发色调, 自然发色, 白发成份, 发茎及发梢颜色, 颜色分析其他, ";
				sqlStr += " 半永久, 氧化性半永久, 普通, 染浅, 条染, 去色, 产品种类其他, 发根补染, 一次涂放, 分段涂放, 染发技巧其他, Climazon, 不加热, ";
				sqlStr += " 颜色一, 颜色二, 颜色三, 份量一, 份量二, 份量三, 双氧油百分比, 双氧油份量, 双氧水百分比, 双氧水份量, 丝采乳剂百分比, 丝采乳剂份量, ";
				sqlStr += " 颜色均衡, 染后护理, 家用产品建议, 备注) VALUES ( '";
				sqlStr += quoteSql(strMemberNumber) + "','";
				sqlStr += quoteSql(tb_MemberName.Text) + "','";
				sqlStr += quoteSql(mcc_Beautician.Text) + "','";
				sqlStr += quoteSql(mcc_Operator.Text) + "','";
				// The date is stored as the control's display text, so its format follows the
				// control and the regional settings.
				sqlStr += quoteSql(dt_Date.Text) + "','";
				sqlStr += quoteSql(tb01.Text) + "','";
				sqlStr += quoteSql(tb02.Text) + "','";
				sqlStr += quoteSql(tb03.Text) + "','";
				sqlStr += quoteSql(tb04.Text) + "','";
				sqlStr += quoteSql(tb05.Text) + "','";
				sqlStr += quoteSql(tb06.Text) + "','";
				// A bool joined into a string becomes True or False and is stored quoted as text,
				// the form fillData reads back.
				sqlStr += cb07.Checked + "','";
				sqlStr += cb08.Checked + "','";
				sqlStr += cb09.Checked + "','";
				sqlStr += cb10.Checked + "','";
				sqlStr += cb11.Checked + "','";
				sqlStr += cb12.Checked + "','";
				sqlStr += quoteSql(tb13.Text) + "','";
				sqlStr += cb14.Checked + "','";
				sqlStr += cb15.Checked + "','";
				sqlStr += cb16.Checked + "','";
				sqlStr += quoteSql(tb17.Text) + "',";
				// Minute and amount fields are written unquoted as integers through numberSql.
				sqlStr += numberSql(tb18) + ",";
				sqlStr += numberSql(tb19) + ",'";
				sqlStr += quoteSql(tb20.Text) + "','";
				sqlStr += quoteSql(tb21.Text) + "','";
				sqlStr += quoteSql(tb22.Text) + "',";
				sqlStr += numberSql(tb23) + ",";
				sqlStr += numberSql(tb24) + ",";
				sqlStr += numberSql(tb25) + ",";
				sqlStr += numberSql(tb26) + ",";
				sqlStr += numberSql(tb27) + ",";
				sqlStr += numberSql(tb28) + ",";
				sqlStr += numberSql(tb29) + ",";
				sqlStr += numberSql(tb30) + ",";
				sqlStr += numberSql(tb31) + ",'";
				sqlStr += quoteSql(rb01.Text) + "','";
				sqlStr += quoteSql(rb02.Text) + "','";
				sqlStr += quoteSql(rb03.Text) + "','";
				sqlStr += quoteSql(rb04.Text) + "')";
				////打开的记录：改写原记录
				if(autoNumber != "")
				{
					// With an open record every column is overwritten by 编号, customer number and
					// name included.
					sqlStr = " UPDATE DyeHairRecord SET 顾客编号 = '" + quoteSql(strMemberNumber) + "', 顾客姓名 = '" + quoteSql(tb_MemberName.Text);
					sqlStr += "', 涂放员 = '" + quoteSql(mcc_Beautician.Text) + "', 接待员 = '" + quoteSql(mcc_Operator.Text) + "', 日期 = '" + quoteSql(dt_Date.Text);
					sqlStr += "', 头发色度 = '" + quoteSql(tb01.Text) + "', 头发色调 = '" + quoteSql(tb02.Text) + "', 自然发色 = '" + quoteSql(tb03.Text);
					sqlStr += "', 白发成份 = '" + quoteSql(tb04.Text) + "', 发茎及发梢颜色 = '" + quoteSql(tb05.Text) + "', 颜色分析其他 = '" + quoteSql(tb06.Text);
					sqlStr += "', 半永久 = '" + cb07.Checked + "', 氧化性半永久 = '" + cb08.Checked + "', 普通 = '" + cb09.Checked + "', 染浅 = '" + cb10.Checked;
					sqlStr += "', 条染 = '" + cb11.Checked + "', 去色 = '" + cb12.Checked + "', 产品种类其他 = '" + quoteSql(tb13.Text) + "', 发根补染 = '" + cb14.Checked;
					sqlStr += "', 一次涂放 = '" + cb15.Checked + "', 分段涂放 = '" + cb16.Checked + "', 染发技巧其他 = '" + quoteSql(tb17.Text);
					sqlStr += "', Climazon = " + numberSql(tb18) + ", 不加热 = " + numberSql(tb19) + ", 颜色一 = '" + quoteSql(tb20.Text);
					sqlStr += "', 颜色二 = '" + quoteSql(tb21.Text) + "', 颜色三 = '" + quoteSql(tb22.Text) + "', 份量一 = " + numberSql(tb23) + ", 份量二 = " + numberSql(tb24);
					sqlStr += ", 份量三 = " + numberSql(tb25) + ", 双氧油百分比 = " + numberSql(tb26) + ", 双氧油份量 = " + numberSql(tb27) + ", 双氧水百分比 = " + numberSql(tb28);
					sqlStr += ", 双氧水份量 = " + numberSql(tb29) + ", 丝采乳剂百分比 = " + numberSql(tb30) + ", 丝采乳剂份量 = " + numberSql(tb31);
					sqlStr += ", 颜色均衡 = '" + quoteSql(rb01.Text) + "', 染后护理 = '" + quoteSql(rb02.Text) + "', 家用产品建议 = '" + quoteSql(rb03.Text) + "', 备注 = '" + quoteSql(rb04.Text);
					// The key is again forced through Int64 so only digits enter the WHERE clause.
					sqlStr += "' WHERE 编号 = " + System.Convert.ToInt64(autoNumber).ToString(System.Globalization.CultureInfo.InvariantCulture);
				}
				// The confirmation appears after ExecSQLNonQuery returns, and the form stays open.
				dBo.ExecSQLNonQuery(sqlStr);
				MyMessageBox msgInform;
				msgInform = new MyMessageBox ("您输入的数据已经保存");
				msgInform.ShowDialog();
			}
			else
			{
				MyMessageBox msgInform;
				msgInform = new MyMessageBox ("顾客姓名不能为空！");
				msgInform.ShowDialog();
				tb_MemberName.Focus();
			}
		}

		////文本中的单引号转义
		private static string quoteSql(string text)
		{
			// Null gives an empty string; single quotes are doubled so the text stays inside its
			// SQL literal.
			if(text == null)
				return "";
			return text.Replace("'", "''");
		}

		////数值控件转为SQL整数
		private static string numberSql(Janus.Windows.GridEX.EditControls.NumericEditBox box)
		{
			// Convert.ToInt32 turns a null Value into 0 and rounds a fractional one to the nearest
			// integer with halves to even, e.g. 2.5 gives 2; invariant culture keeps group
			// separators out of the digits.
			return System.Convert.ToInt32(box.Value).ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion

		#region 选择顾客
		////Mult点击
		private void mcc_MemberInfor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Each mouse down opens a new modal selection dialog, and SelectMemberRow is called
			// through its eventSendItemInfor event when a row is sent back.
			fmMemberSelect mfs = new fmMemberSelect();
			mfs.eventSendItemInfor += new fmMemberSelect.SendItemInfor(SelectMemberRow);
			mfs.ShowDialog(this);
		}
		////选择顾客
		private void SelectMemberRow(DataRow drItem)
		{
			// A chosen row sets the combo value, the name label and the customer number; setting
			// Value can also raise ValueChanged, which writes the same values again.
			if(drItem != null)
			{
				mcc_MemberInfor.Value = drItem["顾客编号"].ToString();
				tb_MemberName.Text = drItem["顾客姓名"].ToString();
				strMemberNumber = drItem["顾客编号"].ToString();
			}
			else
			{
				// A null row clears the combo text and the stored customer number.
				mcc_MemberInfor.Text = "";
				strMemberNumber = "";
			}
		}
		////Value变化
		private void mcc_MemberInfor_ValueChanged(object sender, System.EventArgs e)
		{
			// The combo value is escaped before it goes into the DataTable filter expression; a
			// null value becomes an empty string and matches no customer.
			DataRow[] drTmp = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + quoteSql(Convert.ToString(mcc_MemberInfor.Value)) + "'");
			// When no customer matches, the name is cleared, so Save refuses until a valid
			// customer is chosen; strMemberNumber keeps its previous value.
			if(drTmp.Length > 0)
			{
				tb_MemberName.Text = drTmp[0]["顾客姓名"].ToString();
				strMemberNumber = drTmp[0]["顾客编号"].ToString();
			}
			else
				tb_MemberName.Text = "";
		}
		#endregion

		#region 其他
		/// <summary>
		/// 打开一条染发记录
		/// </summary>
		/// <param name="nNumber">记录编号</param>
		public void setFillData(string nNumber)
		{
			// Setting the number before loading makes a later Save update this record; if the form
			// is not loaded yet, Load reads the record once more.
			autoNumber = nNumber;
			fillData();
		}
		#endregion
	}
}
