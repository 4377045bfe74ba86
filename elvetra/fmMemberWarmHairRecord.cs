/*
 * A Windows Forms editor for one WarmHairRecord row: the customer, the date, three staff names,
 * groups of checkboxes, free-text notes and minute counts. On Load, the shared employee and member
 * tables from csBasicConfig are bound to the combos. If autoNumber is set, fillData reads row 编号
 * back into the controls. Saving builds an INSERT, or an UPDATE of that same row when autoNumber
 * is set. Customer choice flows through either the fmMemberSelect popup or the combo's
 * ValueChanged lookup, and both write strMemberNumber, which the save reads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace elvetra
{
	/// <summary>
	/// fmMemberWarmHairRecord 的摘要说明。
	/// </summary>
	public class fmMemberWarmHairRecord : fmBaseForm
	{
		#region 成员变量声明
		/// <summary>
		/// Customer number written to the 顾客编号 column on save. It is filled by fillData,
		/// SelectMemberRow or the ValueChanged lookup; until one of them runs it is null, and
		/// quoteSql then turns it into an empty string.
		/// </summary>
		string strMemberNumber;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Holds the last query result from fillData. Only row 0 is read.
		/// </summary>
		DataTable myDataTable = new DataTable();
		csDataBaseOperator dBo = new csDataBaseOperator ();
		csMakeLog ml = new csMakeLog();
		/// <summary>
		/// Key of the record being edited. Empty means a new record, so save inserts; any other
		/// value must parse as Int64, because fillData and the UPDATE's WHERE clause both convert
		/// it.
		/// </summary>
		string autoNumber = "";
		#endregion
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Label label1;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_Date;
		private System.Windows.Forms.Label tb_MemberName;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Assitant;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Beautician;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_MemberInfor;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Operator;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		protected Janus.Windows.EditControls.UIButton btnSave;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private Janus.Windows.GridEX.EditControls.EditBox rb01;
		private System.Windows.Forms.CheckBox cb07;
		private System.Windows.Forms.CheckBox cb06;
		private Janus.Windows.GridEX.EditControls.EditBox tb12;
		private System.Windows.Forms.CheckBox cb12;
		private System.Windows.Forms.CheckBox cb11;
		private System.Windows.Forms.CheckBox cb10;
		private System.Windows.Forms.CheckBox cb09;
		private System.Windows.Forms.CheckBox cb08;
		private System.Windows.Forms.CheckBox cb15;
		private System.Windows.Forms.CheckBox cb14;
		private System.Windows.Forms.CheckBox cb13;
		private Janus.Windows.GridEX.EditControls.EditBox tb19;
		private System.Windows.Forms.CheckBox cb19;
		private System.Windows.Forms.CheckBox cb18;
		private System.Windows.Forms.CheckBox cb17;
		private System.Windows.Forms.CheckBox cb16;
		private Janus.Windows.GridEX.EditControls.EditBox tb05;
		private System.Windows.Forms.CheckBox cb05;
		private System.Windows.Forms.CheckBox cb04;
		private System.Windows.Forms.CheckBox cb03;
		private System.Windows.Forms.CheckBox cb02;
		private System.Windows.Forms.CheckBox cb01;
		private Janus.Windows.GridEX.EditControls.EditBox rb02;
		private Janus.Windows.GridEX.EditControls.EditBox rb06;
		private Janus.Windows.GridEX.EditControls.EditBox rb03;
		private Janus.Windows.GridEX.EditControls.EditBox rb07;
		private Janus.Windows.GridEX.EditControls.EditBox rb04;
		private Janus.Windows.GridEX.EditControls.EditBox rb05;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb20;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb21;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb22;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb23;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb24;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.Container components = null;

		public fmMemberWarmHairRecord()
		{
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
			Janus.Windows.GridEX.GridEXLayout mcc_Assitant_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_Beautician_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_MemberInfor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_Operator_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmMemberWarmHairRecord));
			this.label9 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.rb01 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cb07 = new System.Windows.Forms.CheckBox();
			this.cb06 = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.tb12 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.cb12 = new System.Windows.Forms.CheckBox();
			this.cb11 = new System.Windows.Forms.CheckBox();
			this.cb10 = new System.Windows.Forms.CheckBox();
			this.cb09 = new System.Windows.Forms.CheckBox();
			this.cb08 = new System.Windows.Forms.CheckBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.cb15 = new System.Windows.Forms.CheckBox();
			this.cb14 = new System.Windows.Forms.CheckBox();
			this.cb13 = new System.Windows.Forms.CheckBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.tb19 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.cb19 = new System.Windows.Forms.CheckBox();
			this.cb18 = new System.Windows.Forms.CheckBox();
			this.cb17 = new System.Windows.Forms.CheckBox();
			this.cb16 = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tb05 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.cb05 = new System.Windows.Forms.CheckBox();
			this.cb04 = new System.Windows.Forms.CheckBox();
			this.cb03 = new System.Windows.Forms.CheckBox();
			this.cb02 = new System.Windows.Forms.CheckBox();
			this.cb01 = new System.Windows.Forms.CheckBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.rb04 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.rb02 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.tb23 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb22 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb21 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.tb20 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.rb06 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.tb24 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label19 = new System.Windows.Forms.Label();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.rb03 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.rb05 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.rb07 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dt_Date = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.tb_MemberName = new System.Windows.Forms.Label();
			this.mcc_Assitant = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.mcc_Beautician = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.mcc_MemberInfor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.mcc_Operator = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.btnSave = new Janus.Windows.EditControls.UIButton();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox15.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label9.Location = new System.Drawing.Point(494, 42);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(48, 17);
			this.label9.TabIndex = 148;
			this.label9.Text = "日 期：";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label17.Location = new System.Drawing.Point(292, 74);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(54, 17);
			this.label17.TabIndex = 154;
			this.label17.Text = "中和员：";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label13.Location = new System.Drawing.Point(84, 74);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 17);
			this.label13.TabIndex = 151;
			this.label13.Text = "卷发员：";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label6.Location = new System.Drawing.Point(488, 74);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 17);
			this.label6.TabIndex = 149;
			this.label6.Text = "接待员：";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox8);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.groupBox9);
			this.groupBox1.Controls.Add(this.groupBox10);
			this.groupBox1.Controls.Add(this.groupBox11);
			this.groupBox1.Controls.Add(this.groupBox12);
			this.groupBox1.Controls.Add(this.groupBox13);
			this.groupBox1.Controls.Add(this.groupBox14);
			this.groupBox1.Controls.Add(this.groupBox15);
			this.groupBox1.Location = new System.Drawing.Point(8, 96);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(808, 480);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.rb01);
			this.groupBox8.Location = new System.Drawing.Point(8, 168);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(384, 64);
			this.groupBox8.TabIndex = 36;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "烫前处理";
			// 
			// rb01
			// 
			this.rb01.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rb01.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rb01.Location = new System.Drawing.Point(8, 16);
			this.rb01.Name = "rb01";
			this.rb01.Size = new System.Drawing.Size(368, 21);
			this.rb01.TabIndex = 37;
			this.rb01.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.rb01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.groupBox4);
			this.groupBox3.Controls.Add(this.groupBox5);
			this.groupBox3.Controls.Add(this.groupBox6);
			this.groupBox3.Controls.Add(this.groupBox7);
			this.groupBox3.Location = new System.Drawing.Point(8, 56);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(792, 104);
			this.groupBox3.TabIndex = 15;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "头发质地";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cb07);
			this.groupBox4.Controls.Add(this.cb06);
			this.groupBox4.Location = new System.Drawing.Point(8, 16);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(112, 80);
			this.groupBox4.TabIndex = 16;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "头发粗细";
			// 
			// cb07
			// 
			this.cb07.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb07.Location = new System.Drawing.Point(8, 46);
			this.cb07.Name = "cb07";
			this.cb07.Size = new System.Drawing.Size(88, 24);
			this.cb07.TabIndex = 18;
			this.cb07.Text = "幼细";
			// 
			// cb06
			// 
			this.cb06.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb06.Location = new System.Drawing.Point(8, 24);
			this.cb06.Name = "cb06";
			this.cb06.Size = new System.Drawing.Size(88, 24);
			this.cb06.TabIndex = 17;
			this.cb06.Text = "中等至粗";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.tb12);
			this.groupBox5.Controls.Add(this.cb12);
			this.groupBox5.Controls.Add(this.cb11);
			this.groupBox5.Controls.Add(this.cb10);
			this.groupBox5.Controls.Add(this.cb09);
			this.groupBox5.Controls.Add(this.cb08);
			this.groupBox5.Location = new System.Drawing.Point(128, 16);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(296, 80);
			this.groupBox5.TabIndex = 19;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "头发状况";
			// 
			// tb12
			// 
			this.tb12.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb12.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb12.Location = new System.Drawing.Point(152, 48);
			this.tb12.Name = "tb12";
			this.tb12.Size = new System.Drawing.Size(136, 21);
			this.tb12.TabIndex = 25;
			this.tb12.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb12.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// cb12
			// 
			this.cb12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb12.Location = new System.Drawing.Point(96, 46);
			this.cb12.Name = "cb12";
			this.cb12.Size = new System.Drawing.Size(72, 24);
			this.cb12.TabIndex = 24;
			this.cb12.Text = "其他";
			this.cb12.CheckedChanged += new System.EventHandler(this.cb12_CheckedChanged);
			// 
			// cb11
			// 
			this.cb11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb11.Location = new System.Drawing.Point(8, 46);
			this.cb11.Name = "cb11";
			this.cb11.Size = new System.Drawing.Size(88, 24);
			this.cb11.TabIndex = 23;
			this.cb11.Text = "条染过";
			// 
			// cb10
			// 
			this.cb10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb10.Location = new System.Drawing.Point(192, 24);
			this.cb10.Name = "cb10";
			this.cb10.Size = new System.Drawing.Size(96, 24);
			this.cb10.TabIndex = 22;
			this.cb10.Text = "染过/去色过";
			// 
			// cb09
			// 
			this.cb09.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb09.Location = new System.Drawing.Point(96, 24);
			this.cb09.Name = "cb09";
			this.cb09.Size = new System.Drawing.Size(88, 24);
			this.cb09.TabIndex = 21;
			this.cb09.Text = "普通－染过";
			// 
			// cb08
			// 
			this.cb08.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb08.Location = new System.Drawing.Point(8, 24);
			this.cb08.Name = "cb08";
			this.cb08.Size = new System.Drawing.Size(88, 24);
			this.cb08.TabIndex = 20;
			this.cb08.Text = "普通－自然";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.cb15);
			this.groupBox6.Controls.Add(this.cb14);
			this.groupBox6.Controls.Add(this.cb13);
			this.groupBox6.Location = new System.Drawing.Point(432, 16);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(176, 80);
			this.groupBox6.TabIndex = 26;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "头发长度";
			// 
			// cb15
			// 
			this.cb15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb15.Location = new System.Drawing.Point(8, 46);
			this.cb15.Name = "cb15";
			this.cb15.Size = new System.Drawing.Size(88, 24);
			this.cb15.TabIndex = 29;
			this.cb15.Text = "长过20CM";
			// 
			// cb14
			// 
			this.cb14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb14.Location = new System.Drawing.Point(80, 24);
			this.cb14.Name = "cb14";
			this.cb14.Size = new System.Drawing.Size(88, 24);
			this.cb14.TabIndex = 28;
			this.cb14.Text = "10至20CM";
			// 
			// cb13
			// 
			this.cb13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb13.Location = new System.Drawing.Point(8, 24);
			this.cb13.Name = "cb13";
			this.cb13.Size = new System.Drawing.Size(88, 24);
			this.cb13.TabIndex = 27;
			this.cb13.Text = "短过10CM";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.tb19);
			this.groupBox7.Controls.Add(this.cb19);
			this.groupBox7.Controls.Add(this.cb18);
			this.groupBox7.Controls.Add(this.cb17);
			this.groupBox7.Controls.Add(this.cb16);
			this.groupBox7.Location = new System.Drawing.Point(608, 16);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(176, 80);
			this.groupBox7.TabIndex = 30;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "烫发效果";
			// 
			// tb19
			// 
			this.tb19.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb19.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb19.Location = new System.Drawing.Point(56, 48);
			this.tb19.Name = "tb19";
			this.tb19.Size = new System.Drawing.Size(112, 21);
			this.tb19.TabIndex = 35;
			this.tb19.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb19.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// cb19
			// 
			this.cb19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb19.Location = new System.Drawing.Point(8, 46);
			this.cb19.Name = "cb19";
			this.cb19.Size = new System.Drawing.Size(72, 24);
			this.cb19.TabIndex = 34;
			this.cb19.Text = "其他";
			this.cb19.CheckedChanged += new System.EventHandler(this.cb19_CheckedChanged);
			// 
			// cb18
			// 
			this.cb18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb18.Location = new System.Drawing.Point(112, 24);
			this.cb18.Name = "cb18";
			this.cb18.Size = new System.Drawing.Size(40, 24);
			this.cb18.TabIndex = 33;
			this.cb18.Text = "强";
			// 
			// cb17
			// 
			this.cb17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb17.Location = new System.Drawing.Point(56, 24);
			this.cb17.Name = "cb17";
			this.cb17.Size = new System.Drawing.Size(48, 24);
			this.cb17.TabIndex = 32;
			this.cb17.Text = "中等";
			// 
			// cb16
			// 
			this.cb16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb16.Location = new System.Drawing.Point(8, 24);
			this.cb16.Name = "cb16";
			this.cb16.Size = new System.Drawing.Size(88, 24);
			this.cb16.TabIndex = 31;
			this.cb16.Text = "柔";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.tb05);
			this.groupBox2.Controls.Add(this.cb05);
			this.groupBox2.Controls.Add(this.cb04);
			this.groupBox2.Controls.Add(this.cb03);
			this.groupBox2.Controls.Add(this.cb02);
			this.groupBox2.Controls.Add(this.cb01);
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(744, 48);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "希望的烫发效果";
			// 
			// tb05
			// 
			this.tb05.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb05.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb05.Location = new System.Drawing.Point(456, 23);
			this.tb05.Name = "tb05";
			this.tb05.Size = new System.Drawing.Size(280, 21);
			this.tb05.TabIndex = 14;
			this.tb05.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb05.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// cb05
			// 
			this.cb05.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb05.Location = new System.Drawing.Point(400, 22);
			this.cb05.Name = "cb05";
			this.cb05.Size = new System.Drawing.Size(72, 24);
			this.cb05.TabIndex = 13;
			this.cb05.Text = "其他";
			this.cb05.CheckedChanged += new System.EventHandler(this.cb05_CheckedChanged);
			// 
			// cb04
			// 
			this.cb04.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb04.Location = new System.Drawing.Point(288, 22);
			this.cb04.Name = "cb04";
			this.cb04.Size = new System.Drawing.Size(88, 24);
			this.cb04.TabIndex = 12;
			this.cb04.Text = "柔和大波浪";
			// 
			// cb03
			// 
			this.cb03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb03.Location = new System.Drawing.Point(200, 22);
			this.cb03.Name = "cb03";
			this.cb03.Size = new System.Drawing.Size(88, 24);
			this.cb03.TabIndex = 11;
			this.cb03.Text = "曲卷持久";
			// 
			// cb02
			// 
			this.cb02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb02.Location = new System.Drawing.Point(112, 22);
			this.cb02.Name = "cb02";
			this.cb02.Size = new System.Drawing.Size(88, 24);
			this.cb02.TabIndex = 10;
			this.cb02.Text = "自然干";
			// 
			// cb01
			// 
			this.cb01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cb01.Location = new System.Drawing.Point(16, 22);
			this.cb01.Name = "cb01";
			this.cb01.Size = new System.Drawing.Size(88, 24);
			this.cb01.TabIndex = 9;
			this.cb01.Text = "吹风饰发";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.rb04);
			this.groupBox9.Location = new System.Drawing.Point(8, 296);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(384, 56);
			this.groupBox9.TabIndex = 42;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "烫发剂";
			// 
			// rb04
			// 
			this.rb04.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rb04.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rb04.Location = new System.Drawing.Point(8, 16);
			this.rb04.Name = "rb04";
			this.rb04.Size = new System.Drawing.Size(368, 21);
			this.rb04.TabIndex = 43;
			this.rb04.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.rb04.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.rb02);
			this.groupBox10.Location = new System.Drawing.Point(400, 168);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(400, 64);
			this.groupBox10.TabIndex = 38;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "卷芯的选择及卷发技巧";
			// 
			// rb02
			// 
			this.rb02.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rb02.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rb02.Location = new System.Drawing.Point(8, 16);
			this.rb02.Name = "rb02";
			this.rb02.Size = new System.Drawing.Size(384, 21);
			this.rb02.TabIndex = 39;
			this.rb02.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.rb02.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.tb23);
			this.groupBox11.Controls.Add(this.tb22);
			this.groupBox11.Controls.Add(this.tb21);
			this.groupBox11.Controls.Add(this.label14);
			this.groupBox11.Controls.Add(this.label11);
			this.groupBox11.Controls.Add(this.label12);
			this.groupBox11.Controls.Add(this.label10);
			this.groupBox11.Controls.Add(this.label7);
			this.groupBox11.Controls.Add(this.label8);
			this.groupBox11.Controls.Add(this.label4);
			this.groupBox11.Controls.Add(this.label3);
			this.groupBox11.Controls.Add(this.label15);
			this.groupBox11.Controls.Add(this.tb20);
			this.groupBox11.Location = new System.Drawing.Point(400, 232);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(400, 120);
			this.groupBox11.TabIndex = 44;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "停放时间";
			// 
			// tb23
			// 
			this.tb23.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb23.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb23.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb23.Location = new System.Drawing.Point(88, 96);
			this.tb23.MaxLength = 5;
			this.tb23.Name = "tb23";
			this.tb23.Size = new System.Drawing.Size(56, 21);
			this.tb23.TabIndex = 48;
			this.tb23.Text = "0";
			this.tb23.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb23.Value = new decimal(new int[] {
														0,
														0,
														0,
														0});
			this.tb23.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// tb22
			// 
			this.tb22.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb22.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb22.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb22.Location = new System.Drawing.Point(280, 72);
			this.tb22.MaxLength = 5;
			this.tb22.Name = "tb22";
			this.tb22.Size = new System.Drawing.Size(56, 21);
			this.tb22.TabIndex = 47;
			this.tb22.Text = "0";
			this.tb22.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb22.Value = new decimal(new int[] {
														0,
														0,
														0,
														0});
			this.tb22.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// tb21
			// 
			this.tb21.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb21.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb21.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb21.Location = new System.Drawing.Point(88, 72);
			this.tb21.MaxLength = 5;
			this.tb21.Name = "tb21";
			this.tb21.Size = new System.Drawing.Size(56, 21);
			this.tb21.TabIndex = 46;
			this.tb21.Text = "0";
			this.tb21.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb21.Value = new decimal(new int[] {
														0,
														0,
														0,
														0});
			this.tb21.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(152, 96);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(32, 16);
			this.label14.TabIndex = 19;
			this.label14.Text = "分钟";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(352, 72);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(32, 16);
			this.label11.TabIndex = 16;
			this.label11.Text = "分钟";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(208, 72);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 16);
			this.label12.TabIndex = 14;
			this.label12.Text = "不用塑胶帽";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(24, 48);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(64, 16);
			this.label10.TabIndex = 13;
			this.label10.Text = "不加热：";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(152, 72);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(32, 16);
			this.label7.TabIndex = 12;
			this.label7.Text = "分钟";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(24, 72);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 16);
			this.label8.TabIndex = 10;
			this.label8.Text = "用塑胶帽";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(152, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 16);
			this.label4.TabIndex = 9;
			this.label4.Text = "分钟";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "用Climazon";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(8, 96);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(88, 16);
			this.label15.TabIndex = 17;
			this.label15.Text = "总停放时间：";
			// 
			// tb20
			// 
			this.tb20.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb20.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb20.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb20.Location = new System.Drawing.Point(88, 24);
			this.tb20.MaxLength = 5;
			this.tb20.Name = "tb20";
			this.tb20.Size = new System.Drawing.Size(56, 21);
			this.tb20.TabIndex = 45;
			this.tb20.Text = "0";
			this.tb20.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb20.Value = new decimal(new int[] {
														0,
														0,
														0,
														0});
			this.tb20.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.rb06);
			this.groupBox12.Controls.Add(this.label16);
			this.groupBox12.Controls.Add(this.label18);
			this.groupBox12.Controls.Add(this.tb24);
			this.groupBox12.Controls.Add(this.label19);
			this.groupBox12.Location = new System.Drawing.Point(400, 352);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(400, 48);
			this.groupBox12.TabIndex = 51;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "中和定型";
			// 
			// rb06
			// 
			this.rb06.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rb06.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rb06.Location = new System.Drawing.Point(56, 20);
			this.rb06.Name = "rb06";
			this.rb06.Size = new System.Drawing.Size(144, 21);
			this.rb06.TabIndex = 52;
			this.rb06.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.rb06.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(16, 24);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(48, 16);
			this.label16.TabIndex = 20;
			this.label16.Text = "产品：";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(352, 24);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(32, 16);
			this.label18.TabIndex = 22;
			this.label18.Text = "分钟";
			// 
			// tb24
			// 
			this.tb24.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb24.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb24.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb24.Location = new System.Drawing.Point(288, 24);
			this.tb24.MaxLength = 5;
			this.tb24.Name = "tb24";
			this.tb24.Size = new System.Drawing.Size(56, 21);
			this.tb24.TabIndex = 53;
			this.tb24.Text = "0";
			this.tb24.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb24.Value = new decimal(new int[] {
														0,
														0,
														0,
														0});
			this.tb24.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(224, 24);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(72, 16);
			this.label19.TabIndex = 20;
			this.label19.Text = "作用时间：";
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.rb03);
			this.groupBox13.Location = new System.Drawing.Point(8, 232);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(384, 64);
			this.groupBox13.TabIndex = 40;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "烫后护理";
			// 
			// rb03
			// 
			this.rb03.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rb03.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rb03.Location = new System.Drawing.Point(8, 16);
			this.rb03.Name = "rb03";
			this.rb03.Size = new System.Drawing.Size(368, 21);
			this.rb03.TabIndex = 41;
			this.rb03.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.rb03.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.rb05);
			this.groupBox14.Location = new System.Drawing.Point(8, 352);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(384, 48);
			this.groupBox14.TabIndex = 49;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "家用产品建议";
			// 
			// rb05
			// 
			this.rb05.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rb05.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rb05.Location = new System.Drawing.Point(8, 16);
			this.rb05.Name = "rb05";
			this.rb05.Size = new System.Drawing.Size(368, 21);
			this.rb05.TabIndex = 50;
			this.rb05.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.rb05.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.rb07);
			this.groupBox15.Location = new System.Drawing.Point(8, 408);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(792, 64);
			this.groupBox15.TabIndex = 54;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "备注";
			// 
			// rb07
			// 
			this.rb07.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.rb07.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.rb07.Location = new System.Drawing.Point(8, 16);
			this.rb07.Multiline = true;
			this.rb07.Name = "rb07";
			this.rb07.Size = new System.Drawing.Size(776, 40);
			this.rb07.TabIndex = 55;
			this.rb07.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.rb07.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(280, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 17);
			this.label2.TabIndex = 206;
			this.label2.Text = "顾客姓名：";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(72, 42);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 17);
			this.label1.TabIndex = 207;
			this.label1.Text = "选择顾客：";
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
			// mcc_Assitant
			// 
			this.mcc_Assitant.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Assitant.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_Assitant_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0</Position></Column0><Column1 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Visible>False</Visible></Column1></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>1</ColIndex><GroupPrefix /><GroupInterval>Value</GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工姓名</ValueMember></GridEXLayoutData>";
			this.mcc_Assitant.DesignTimeLayout = mcc_Assitant_DesignTimeLayout;
			this.mcc_Assitant.DisplayMember = "员工姓名";
			this.mcc_Assitant.Location = new System.Drawing.Point(344, 72);
			this.mcc_Assitant.Name = "mcc_Assitant";
			this.mcc_Assitant.Size = new System.Drawing.Size(120, 21);
			this.mcc_Assitant.TabIndex = 468;
			this.mcc_Assitant.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.mcc_Assitant.ValueMember = "员工姓名";
			this.mcc_Assitant.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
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
			// mcc_Operator
			// 
			this.mcc_Operator.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Operator.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_Operator_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0</Position></Column0><Column1 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Visible>False</Visible></Column1></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>1</ColIndex><GroupPrefix /><GroupInterval>Value</GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工姓名</ValueMember></GridEXLayoutData>";
			this.mcc_Operator.DesignTimeLayout = mcc_Operator_DesignTimeLayout;
			this.mcc_Operator.DisplayMember = "员工姓名";
			this.mcc_Operator.Location = new System.Drawing.Point(544, 72);
			this.mcc_Operator.Name = "mcc_Operator";
			this.mcc_Operator.Size = new System.Drawing.Size(128, 21);
			this.mcc_Operator.TabIndex = 469;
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
			this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox2.Controls.Add(this.mcc_Assitant);
			this.uiGroupBox2.Controls.Add(this.mcc_MemberInfor);
			this.uiGroupBox2.Controls.Add(this.groupBox1);
			this.uiGroupBox2.Controls.Add(this.dt_Date);
			this.uiGroupBox2.Controls.Add(this.tb_MemberName);
			this.uiGroupBox2.Controls.Add(this.mcc_Beautician);
			this.uiGroupBox2.Controls.Add(this.mcc_Operator);
			this.uiGroupBox2.Controls.Add(this.label6);
			this.uiGroupBox2.Controls.Add(this.label1);
			this.uiGroupBox2.Controls.Add(this.label9);
			this.uiGroupBox2.Controls.Add(this.label13);
			this.uiGroupBox2.Controls.Add(this.label2);
			this.uiGroupBox2.Controls.Add(this.label17);
			this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(826, 589);
			this.uiGroupBox2.TabIndex = 471;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// fmMemberWarmHairRecord
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(826, 637);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmMemberWarmHairRecord";
			this.Text = "fmMemberWarmHairRecord";
			this.Load += new System.EventHandler(this.fmMemberWarmHairRecord_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 退出
		/// <summary>
		/// The title text is passed to ml.userOut before closing, matching the ml.userEnter call
		/// made on Load.
		/// </summary>
		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmMemberWarmHairRecord_Text);
			this.Close();
		}
		#endregion

		#region Form Load
		private void fmMemberWarmHairRecord_Load(object sender, System.EventArgs e)
		{
			this.Text = csBasicConfig.fmMemberWarmHairRecord_Text;
			ml.userEnter(csBasicConfig.fmMemberWarmHairRecord_Text);
			// Today's date is set first. When autoNumber is set, fillData below then replaces it
			// with the stored date, so the order of these two steps matters.
			dt_Date.Value = System.DateTime.Now;
			// One employee table feeds all three staff combos. Their layouts store and show 员工姓名,
			// so the staff fields are saved as names.
			mcc_Beautician.DataSource = csBasicConfig.dtEmployeeInfor;
			mcc_Assitant.DataSource = csBasicConfig.dtEmployeeInfor;
			mcc_Operator.DataSource = csBasicConfig.dtEmployeeInfor;
			mcc_MemberInfor.DataSource = csBasicConfig.dtMemberInfor;
			// setFillData can run before the form is shown. In that case the row is read twice,
			// and this second read is what restores the date overwritten above.
			if(autoNumber != "")
				fillData();
		}
		#endregion

		#region 选择checkbox相应控件才可以填写
		////希望效果其他
		private void cb05_CheckedChanged(object sender, System.EventArgs e)
		{
			// Setting Checked from code also raises this handler. fillData relies on that to
			// enable tb05 whenever the stored text is non-empty.
			if(cb05.Checked)
			{
				tb05.Enabled = true;
				tb05.Focus();
			}
			else
				tb05.Enabled = false;
		}
		////头发状况其他
		private void cb12_CheckedChanged(object sender, System.EventArgs e)
		{
			if(cb12.Checked)
			{
				tb12.Enabled = true;
				tb12.Focus();
			}
			else
				tb12.Enabled = false;
		}
		////烫发效果其他
		private void cb19_CheckedChanged(object sender, System.EventArgs e)
		{
			if(cb19.Checked)
			{
				tb19.Enabled = true;
				tb19.Focus();
			}
			else
				tb19.Enabled = false;
		}
		#endregion

		#region 读取数据
		/// <summary>
		/// Maps every column of the record onto its control. The column names must match the INSERT
		/// and UPDATE lists in btn_Save_Click, or a round trip loses data.
		/// </summary>
		void fillData()
		{
			string sqlStr = "SELECT * FROM WarmHairRecord WHERE 编号 =";
			// The key is converted to Int64 and written with the invariant culture, so only digits
			// reach the SQL. For example, "42" gives "... WHERE 编号 =42". Non-numeric text throws
			// before any query runs.
			sqlStr += System.Convert.ToInt64(autoNumber).ToString(System.Globalization.CultureInfo.InvariantCulture);
			myDataTable = dBo.ExecSQLQuery(sqlStr);
			// With no matching row, every control keeps whatever it held before.
			if(myDataTable.Rows.Count>0)
			{
				tb_MemberName.Text = myDataTable.Rows[0]["顾客姓名"].ToString();
				strMemberNumber = myDataTable.Rows[0]["顾客编号"].ToString();
				dt_Date.Text = myDataTable.Rows[0]["日期"].ToString();
				mcc_Beautician.Text = myDataTable.Rows[0]["卷发员"].ToString();
				mcc_Assitant.Text = myDataTable.Rows[0]["中和员"].ToString();
				mcc_Operator.Text = myDataTable.Rows[0]["接待员"].ToString();
				// The flag columns are stored as the text of a bool, "True" or "False", as written
				// by the save. Convert.ToBoolean parses them back, and any other text throws a
				// FormatException.
				cb01.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["吹风饰发"].ToString());
				cb02.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["自然干"].ToString());
				cb03.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["曲卷持久"].ToString());
				cb04.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["柔和大波浪"].ToString());
				tb05.Text = myDataTable.Rows[0]["希望效果其他"].ToString();
				// No separate flag column exists for the "other" options. A non-empty text alone
				// decides whether cb05 is checked, and the same rule applies to cb12 and cb19
				// below.
				if(tb05.Text.Length >0)
					cb05.Checked = true;
				else
					cb05.Checked = false;
				cb06.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["中等至粗"].ToString());
				cb07.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["幼细"].ToString());
				cb08.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["普通自然"].ToString());
				cb09.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["普通染过"].ToString());
				cb10.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["染过去色过"].ToString());
				cb11.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["条染过"].ToString());
				tb12.Text = myDataTable.Rows[0]["头发状况其他"].ToString();
				if(tb12.Text.Length>0)
					cb12.Checked = true;
				else
					cb12.Checked = false;
				cb13.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["短过十"].ToString());
				cb14.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["十到二十"].ToString());
				cb15.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["长过二十"].ToString());
				cb16.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["柔"].ToString());
				cb17.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["中等"].ToString());
				cb18.Checked = System.Convert.ToBoolean(myDataTable.Rows[0]["强"].ToString());
				tb19.Text = myDataTable.Rows[0]["烫发效果其他"].ToString();
				if(tb19.Text.Length >0)
					cb19.Checked = true;
				else
					cb19.Checked = false;
				rb01.Text = myDataTable.Rows[0]["烫前处理"].ToString();
				rb02.Text = myDataTable.Rows[0]["卷发技巧"].ToString();
				rb03.Text = myDataTable.Rows[0]["烫后护理"].ToString();
				rb04.Text = myDataTable.Rows[0]["烫发剂"].ToString();
				rb05.Text = myDataTable.Rows[0]["家用产品建议"].ToString();
				rb06.Text = myDataTable.Rows[0]["中和定型产品"].ToString();
				rb07.Text = myDataTable.Rows[0]["备注"].ToString();
				tb20.Text = myDataTable.Rows[0]["Climazon"].ToString();
				tb21.Text = myDataTable.Rows[0]["用塑胶帽时间"].ToString();
				tb22.Text = myDataTable.Rows[0]["不用塑胶帽时间"].ToString();
				tb23.Text = myDataTable.Rows[0]["总停放时间"].ToString();
				tb24.Text = myDataTable.Rows[0]["中和定型时间"].ToString();
			}
		}
		#endregion

		#region 储存数据
		/// <summary>
		/// The only check made is that a customer name is showing. Staff, minute counts and the
		/// "other" texts may all be empty or zero.
		/// </summary>
		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			if(tb_MemberName.Text !="")
			{
				// The INSERT is always built first and is discarded below when an existing record
				// is open. Values are matched to columns by position alone.
				string sqlStr = " INSERT INTO WarmHairRecord ( 顾客编号, 顾客姓名, 卷发员, 中和员, 接待员, 吹风饰发, 自然干, 曲卷持久, 柔和大波浪, 希望效果其他, ";
				sqlStr += " 中等至粗, 幼细, 普通自然, 普通染过, 染过去色过, 条染过, 头发状况其他, 短过十, 十到二十, 长过二十, 柔, 中等, 强, 烫发效果其他, ";
				sqlStr += " 烫前处理, 烫发剂, 卷发技巧, Climazon, 用塑胶帽时间, 不用塑胶帽时间, 总停放时间, 中和定型产品, 中和定型时间, 烫后护理, 家用产品建议, ";
				sqlStr += " 备注, 日期) VALUES ( '";
				sqlStr += quoteSql(strMemberNumber) + "','";
				sqlStr += quoteSql(tb_MemberName.Text) + "','";
				sqlStr += quoteSql(mcc_Beautician.Text) + "','";
				sqlStr += quoteSql(mcc_Assitant.Text) + "','";
				sqlStr += quoteSql(mcc_Operator.Text) + "','";
				// Concatenating a bool yields "True" or "False", quoted as text. That is the exact
				// form fillData parses back.
				sqlStr += cb01.Checked + "','";
				sqlStr += cb02.Checked + "','";
				sqlStr += cb03.Checked + "','";
				sqlStr += cb04.Checked + "','";
				sqlStr += quoteSql(tb05.Text) + "','";
				sqlStr += cb06.Checked + "','";
				sqlStr += cb07.Checked + "','";
				sqlStr += cb08.Checked + "','";
				sqlStr += cb09.Checked + "','";
				sqlStr += cb10.Checked + "','";
				sqlStr += cb11.Checked + "','";
				sqlStr += quoteSql(tb12.Text) + "','";
				sqlStr += cb13.Checked + "','";
				sqlStr += cb14.Checked + "','";
				sqlStr += cb15.Checked + "','";
				sqlStr += cb16.Checked + "','";
				sqlStr += cb17.Checked + "','";
				sqlStr += cb18.Checked + "','";
				sqlStr += quoteSql(tb19.Text) + "','";
				// The order here follows the column list (烫前处理, 烫发剂, 卷发技巧), so rb04 goes before
				// rb02. Adding a column means adding its value at the same position.
				sqlStr += quoteSql(rb01.Text) + "','";
				sqlStr += quoteSql(rb04.Text) + "','";
				sqlStr += quoteSql(rb02.Text) + "',";
				// The minute counts are left unquoted because numberSql gives a plain invariant
				// number. The next value reopens a quote for the text column that follows.
				sqlStr += numberSql(tb20) + ",";
				sqlStr += numberSql(tb21) + ",";
				sqlStr += numberSql(tb22) + ",";
				sqlStr += numberSql(tb23) + ",'";
				sqlStr += quoteSql(rb06.Text) + "',";
				sqlStr += numberSql(tb24) + ",'";
				sqlStr += quoteSql(rb03.Text) + "','";
				sqlStr += quoteSql(rb05.Text) + "','";
				sqlStr += quoteSql(rb07.Text) + "','";
				// The date goes in as the calendar control's display text, not as a DateTime
				// value.
				sqlStr += quoteSql(dt_Date.Text) + "')";
				////打开的记录：改写原记录
				if(autoNumber != "")
				{
					// Writes the same fields by name to the row keyed by autoNumber, so a saved
					// record is overwritten and not duplicated.
					sqlStr = " UPDATE WarmHairRecord SET 顾客编号 = '" + quoteSql(strMemberNumber) + "', 顾客姓名 = '" + quoteSql(tb_MemberName.Text);
					sqlStr += "', 卷发员 = '" + quoteSql(mcc_Beautician.Text) + "', 中和员 = '" + quoteSql(mcc_Assitant.Text) + "', 接待员 = '" + quoteSql(mcc_Operator.Text);
					sqlStr += "', 吹风饰发 = '" + cb01.Checked + "', 自然干 = '" + cb02.Checked + "', 曲卷持久 = '" + cb03.Checked + "', 柔和大波浪 = '" + cb04.Checked;
					sqlStr += "', 希望效果其他 = '" + quoteSql(tb05.Text) + "', 中等至粗 = '" + cb06.Checked + "', 幼细 = '" + cb07.Checked + "', 普通自然 = '" + cb08.Checked;
					sqlStr += "', 普通染过 = '" + cb09.Checked + "', 染过去色过 = '" + cb10.Checked + "', 条染过 = '" + cb11.Checked + "', 头发状况其他 = '" + quoteSql(tb12.Text);
					sqlStr += "', 短过十 = '" + cb13.Checked + "', 十到二十 = '" + cb14.Checked + "', 长过二十 = '" + cb15.Checked + "', 柔 = '" + cb16.Checked;
					sqlStr += "', 中等 = '" + cb17.Checked + "', 强 = '" + cb18.Checked + "', 烫发效果其他 = '" + quoteSql(tb19.Text) + "', 烫前处理 = '" + quoteSql(rb01.Text);
					sqlStr += "', 烫发剂 = '" + quoteSql(rb04.Text) + "', 卷发技巧 = '" + quoteSql(rb02.Text) + "', Climazon = " + numberSql(tb20);
					sqlStr += ", 用塑胶帽时间 = " + numberSql(tb21) + ", 不用塑胶帽时间 = " + numberSql(tb22) + ", 总停放时间 = " + numberSql(tb23);
					sqlStr += ", 中和定型产品 = '" + quoteSql(rb06.Text) + "', 中和定型时间 = " + numberSql(tb24) + ", 烫后护理 = '" + quoteSql(rb03.Text);
					sqlStr += "', 家用产品建议 = '" + quoteSql(rb05.Text) + "', 备注 = '" + quoteSql(rb07.Text) + "', 日期 = '" + quoteSql(dt_Date.Text);
					sqlStr += "' WHERE 编号 = " + System.Convert.ToInt64(autoNumber).ToString(System.Globalization.CultureInfo.InvariantCulture);
				}
				// One statement runs, either the INSERT or the UPDATE. The confirmation is shown
				// after that call returns; the code here catches no exception from it.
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
			// A null text becomes an empty string, so unset fields such as strMemberNumber still
			// produce ''. Each quote is doubled: "O'Neil" becomes "O''Neil", which keeps the SQL
			// literal closed at the intended place.
			if(text == null)
				return "";
			return text.Replace("'", "''");
		}

		////数值控件转为SQL数字
		private static string numberSql(Janus.Windows.GridEX.EditControls.NumericEditBox box)
		{
			// The value is converted with the invariant culture, so 12.5 always prints as "12.5",
			// even where the system uses a decimal comma. A null Value converts to 0.
			return System.Convert.ToDecimal(box.Value).ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion

		#region 选择顾客
		////Mult点击
		private void mcc_MemberInfor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Every mouse press opens a fresh modal picker. The picked row comes back through
			// eventSendItemInfor into SelectMemberRow before ShowDialog returns.
			fmMemberSelect mfs = new fmMemberSelect();
			mfs.eventSendItemInfor += new fmMemberSelect.SendItemInfor(SelectMemberRow);
			mfs.ShowDialog(this);
		}
		////选择顾客
		private void SelectMemberRow(DataRow drItem)
		{
			// A null row means nothing was picked. The combo text and customer number are cleared,
			// but the displayed name is kept.
			if(drItem != null)
			{
				mcc_MemberInfor.Value = drItem["顾客编号"].ToString();
				tb_MemberName.Text = drItem["顾客姓名"].ToString();
				strMemberNumber = drItem["顾客编号"].ToString();
			}
			else
			{
				mcc_MemberInfor.Text = "";
				strMemberNumber = "";
			}
		}
		////Value变化
		private void mcc_MemberInfor_ValueChanged(object sender, System.EventArgs e)
		{
			// Looks the chosen number up in the shared member table. Quotes are doubled for the
			// DataTable filter syntax, and a null Value becomes "". With no match, the name is
			// blanked and strMemberNumber keeps its previous value.
			DataRow[] drTmp = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + quoteSql(Convert.ToString(mcc_MemberInfor.Value)) + "'");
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
		/// Entry point for opening an existing record. The number must be Int64 text, since
		/// fillData converts it at once.
		/// </summary>
		public void setFillData(string nNumber)
		{
			autoNumber = nNumber;
			fillData();
		}
		#endregion
	}
}
