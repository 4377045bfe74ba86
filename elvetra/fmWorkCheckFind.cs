/*
 * A form that queries the WorkCheck attendance table over a date range, either for all employees
 * or for the one named in the combo. dataRefresh fills myDataTable with the detail rows for the
 * upper grid and dtAll with per-employee counts for the lower grid. It also resets myBind and
 * iCount. The delete and both export handlers read that shared state, so they act on whatever the
 * last query returned. Before any query the two tables are the empty ones created with the fields,
 * and delete does nothing because iCount is 0.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;

namespace elvetra
{
	/// <summary>
	/// fmWorkCheckFind  查询员工考勤记录。
	/// </summary>
	public class fmWorkCheckFind : fmBaseForm
	{
		private System.Windows.Forms.BindingManagerBase myBind;                    //数据绑定对象
		private DataTable myDataTable=new DataTable();        //数据表
		private DataTable dtAll = new DataTable();
		private csDataBaseOperator dBo=new csDataBaseOperator();                  //数据库处理对象
		private csMakeLog ml=new csMakeLog();                                     //操作日志对象
		/// <summary>
		/// Row count of the last detail query; delete runs only when it is above zero.
		/// </summary>
		private int iCount;

		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		protected Janus.Windows.EditControls.UIButton btnDelete;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Janus.Windows.EditControls.UIRadioButton radioButton1;
		private Janus.Windows.EditControls.UIRadioButton rb_Employee;
		private Janus.Windows.EditControls.UIButton btn_Find;
		private Janus.Windows.GridEX.GridEX gridEX1;
		private Dataset1 dataset11;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
		private Janus.Windows.GridEX.GridEX gridEX2;
		protected Janus.Windows.EditControls.UIButton btnExport;
		protected Janus.Windows.EditControls.UIButton uiButton1;

		/// <summary>
		/// 必要的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fmWorkCheckFind()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// Presets the employee name and the last seven days, then queries at once, before Load
		/// runs; rb_Employee starts checked, so the result is filtered to that name.
		/// </summary>
		public fmWorkCheckFind(string strEmployeeName)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.mcc_Employee.Text = strEmployeeName;
			dt_From.Value = DateTime.Now.AddDays(-7);
			dt_To.Value = DateTime.Now;
			dataRefresh();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmWorkCheckFind));
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_Employee_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.radioButton1 = new Janus.Windows.EditControls.UIRadioButton();
            this.rb_Employee = new Janus.Windows.EditControls.UIRadioButton();
            this.btn_Find = new Janus.Windows.EditControls.UIButton();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.dataset11 = new elvetra.Dataset1();
            this.mcc_Employee = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.gridEX2 = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnExport = new Janus.Windows.EditControls.UIButton();
            this.uiButton1 = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(208, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 24);
            this.label2.TabIndex = 430;
            this.label2.Text = "到：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(56, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 24);
            this.label1.TabIndex = 429;
            this.label1.Text = "从：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt_From
            // 
            this.dt_From.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dt_From.Location = new System.Drawing.Point(88, 24);
            this.dt_From.Name = "dt_From";
            this.dt_From.Size = new System.Drawing.Size(112, 21);
            this.dt_From.TabIndex = 1;
            this.dt_From.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // dt_To
            // 
            this.dt_To.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dt_To.Location = new System.Drawing.Point(240, 24);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new System.Drawing.Size(112, 21);
            this.dt_To.TabIndex = 2;
            this.dt_To.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(360, 24);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(80, 24);
            this.radioButton1.TabIndex = 3;
            this.radioButton1.Text = "全部员工";
            this.radioButton1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // rb_Employee
            // 
            this.rb_Employee.Checked = true;
            this.rb_Employee.Location = new System.Drawing.Point(440, 24);
            this.rb_Employee.Name = "rb_Employee";
            this.rb_Employee.Size = new System.Drawing.Size(80, 24);
            this.rb_Employee.TabIndex = 4;
            this.rb_Employee.Text = "指定员工";
            this.rb_Employee.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // btn_Find
            // 
            this.btn_Find.BackColor = System.Drawing.Color.Transparent;
            this.btn_Find.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Find.Image = ((System.Drawing.Image)(resources.GetObject("btn_Find.Image")));
            this.btn_Find.Location = new System.Drawing.Point(680, 24);
            this.btn_Find.Name = "btn_Find";
            this.btn_Find.ShowFocusRectangle = false;
            this.btn_Find.Size = new System.Drawing.Size(88, 24);
            this.btn_Find.TabIndex = 6;
            this.btn_Find.Text = "查 询(&F)";
            this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进行" +
                "分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            this.gridEX1.DataSource = this.dataset11.WorkCheck;
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption>" +
                "<TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember>" +
                "<Key>编号</Key><Position>0</Position><Width>45</Width></Column0><Column1 ID=\"员工姓名\"><Caption>员工姓名</Caption>" +
                "<DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position><Width>58</Width></Column1>" +
                "<Column2 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString>" +
                "<EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key><Position>2</Position><Width>84</Width></Column2>" +
                "<Column3 ID=\"状态\"><AggregateFunction>Count</AggregateFunction><Caption>状态</Caption><DataMember>状态</DataMember>" +
                "<Key>状态</Key><Position>3</Position><Width>74</Width></Column3><Column4 ID=\"班次\"><Caption>班次</Caption>" +
                "<DataMember>班次</DataMember><Key>班次</Key><Position>4</Position><Width>64</Width></Column4>" +
                "<Column5 ID=\"上班\"><Caption>上班</Caption><DataMember>上班</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString>" +
                "<EditType>CalendarCombo</EditType><FormatString>t</FormatString><Key>上班</Key><Position>5</Position><Width>55</Width></Column5>" +
                "<Column6 ID=\"上班结果\"><Caption>上班结果</Caption><DataMember>上班结果</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString>" +
                "<EditType>CalendarCombo</EditType><FormatString>t</FormatString><Key>上班结果</Key><Position>6</Position><Width>61</Width></Column6>" +
                "<Column7 ID=\"迟到时间\"><AggregateFunction>Sum</AggregateFunction><Caption>迟到时间</Caption><DataMember>迟到时间</DataMember>" +
                "<Key>迟到时间</Key><Position>7</Position><Width>59</Width></Column7>" +
                "<Column8 ID=\"下班\"><Caption>下班</Caption><DataMember>下班</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString>" +
                "<EditType>CalendarCombo</EditType><FormatString>t</FormatString><Key>下班</Key><Position>8</Position><Width>49</Width></Column8>" +
                "<Column9 ID=\"下班结果\"><Caption>下班结果</Caption><DataMember>下班结果</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString>" +
                "<EditType>CalendarCombo</EditType><FormatString>t</FormatString><Key>下班结果</Key><Position>9</Position><Width>62</Width></Column9>" +
                "<Column10 ID=\"早退时间\"><AggregateFunction>Sum</AggregateFunction><Caption>早退时间</Caption><DataMember>早退时间</DataMember>" +
                "<Key>早退时间</Key><Position>10</Position><Width>58</Width></Column10>" +
                "<Column11 ID=\"标准工时\"><AggregateFunction>Sum</AggregateFunction><Caption>标准工时</Caption><DataMember>标准工时</DataMember>" +
                "<Key>标准工时</Key><Position>11</Position><Width>58</Width></Column11>" +
                "<Column12 ID=\"实际工时\"><AggregateFunction>Sum</AggregateFunction><Caption>实际工时</Caption><DataMember>实际工时</DataMember>" +
                "<Key>实际工时</Key><Position>12</Position><Width>60</Width></Column12>" +
                "<Column13 ID=\"加班工时\"><AggregateFunction>Sum</AggregateFunction><Caption>加班工时</Caption><DataMember>加班工时</DataMember>" +
                "<Key>加班工时</Key><Position>13</Position><Visible>False</Visible><Width>62</Width></Column13>" +
                "<Column14 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>14</Position><Width>69</Width></Column14>" +
                "</Columns><GroupCondition ID=\"\" /><GroupTotals>Always</GroupTotals><Key>WorkCheck</Key><SortKeys Collection=\"true\">" +
                "<SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex></SortKey0></SortKeys></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.GroupTotalRowFormatStyle.ForeColor = System.Drawing.Color.Red;
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridEX1.Hierarchical = true;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(826, 309);
            this.gridEX1.TabIndex = 438;
            this.gridEX1.TabStop = false;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.TotalRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridEX1.TotalRowFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.gridEX1.TotalRowFormatStyle.ForeColor = System.Drawing.Color.Red;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // dataset11
            // 
            this.dataset11.DataSetName = "Dataset1";
            this.dataset11.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // mcc_Employee
            // 
            this.mcc_Employee.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Employee.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_Employee_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Caption>员工姓名</Caption>" +
                "<DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0</Position></Column0><Column1 ID=\"工种\"><Caption>工种</Caption>" +
                "<DataMember>工种</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Visible>False</Visible></Column1>" +
                "</Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>1</ColIndex><GroupPrefix />" +
                "<GroupInterval>Value</GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit>" +
                "<ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible>" +
                "<HideSelection>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工姓名</ValueMember></GridEXLayoutData>";
            this.mcc_Employee.DesignTimeLayout = mcc_Employee_DesignTimeLayout;
            this.mcc_Employee.DisplayMember = "员工姓名";
            this.mcc_Employee.Location = new System.Drawing.Point(520, 24);
            this.mcc_Employee.Name = "mcc_Employee";
            this.mcc_Employee.Size = new System.Drawing.Size(128, 21);
            this.mcc_Employee.TabIndex = 442;
            this.mcc_Employee.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_Employee.ValueMember = "员工姓名";
            this.mcc_Employee.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.uiButton1);
            this.uiGroupBox1.Controls.Add(this.btnExport);
            this.uiGroupBox1.Controls.Add(this.btnDelete);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 581);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(826, 56);
            this.uiGroupBox1.TabIndex = 443;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDelete.Location = new System.Drawing.Point(368, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShowFocusRectangle = false;
            this.btnDelete.Size = new System.Drawing.Size(96, 26);
            this.btnDelete.TabIndex = 169;
            this.btnDelete.Text = "删 除(&D)";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDelete.Click += new System.EventHandler(this.btn_Delete_Click);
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
            this.uiGroupBox2.Controls.Add(this.gridEX2);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 56);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(826, 525);
            this.uiGroupBox2.TabIndex = 444;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // gridEX2
            // 
            this.gridEX2.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX2.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进行" +
                "分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            this.gridEX2.DataSource = this.dataset11.WorkCheck;
            gridEX2_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Capti" +
                "on>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Positio" +
                "n>0</Position><Width>84</Width></Column0><Column1 ID=\"上班次数\"><Caption>上班次数" +
                "</Caption><DataMember>上班次数</DataMember><EditType>CalendarCombo</EditType><Format" +
                "String>d</FormatString><Key>上班次数</Key><Position>1</Position></Column1><Colu" +
                "mn2 ID=\"迟到次数\"><Caption>迟到次数</Caption><DataMember>迟到次数</DataMember><Key>" +
                "迟到次数</Key><Position>2</Position></Column2><Column3 ID=\"早退次数\"><Caption>早退次数" +
                "</Caption><DataMember>早退次数</DataMember><Key>早退次数</Key><Position>3</Position>" +
                "</Column3><Column4 ID=\"缺勤次数\"><Caption>缺勤次数</Caption><DataMember>缺勤次数</DataM" +
                "ember><Key>缺勤次数</Key><Position>4</Position></Column4></Columns><GroupCondit" +
                "ion ID=\"\" /><GroupTotals>Always</GroupTotals><Key>WorkCheck</Key></RootTable></Gr" +
                "idEXLayoutData>";
            this.gridEX2.DesignTimeLayout = gridEX2_DesignTimeLayout;
            this.gridEX2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridEX2.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            this.gridEX2.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX2.GroupByBoxVisible = false;
            this.gridEX2.GroupTotalRowFormatStyle.ForeColor = System.Drawing.Color.Red;
            this.gridEX2.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridEX2.Hierarchical = true;
            this.gridEX2.Location = new System.Drawing.Point(0, 309);
            this.gridEX2.Name = "gridEX2";
            this.gridEX2.Size = new System.Drawing.Size(826, 216);
            this.gridEX2.TabIndex = 439;
            this.gridEX2.TabStop = false;
            this.gridEX2.TotalRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridEX2.TotalRowFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.gridEX2.TotalRowFormatStyle.ForeColor = System.Drawing.Color.Red;
            this.gridEX2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Controls.Add(this.rb_Employee);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.btn_Find);
            this.uiGroupBox3.Controls.Add(this.dt_To);
            this.uiGroupBox3.Controls.Add(this.dt_From);
            this.uiGroupBox3.Controls.Add(this.mcc_Employee);
            this.uiGroupBox3.Controls.Add(this.radioButton1);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(826, 56);
            this.uiGroupBox3.TabIndex = 445;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // btnExport
            // 
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExport.Location = new System.Drawing.Point(88, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.ShowFocusRectangle = false;
            this.btnExport.Size = new System.Drawing.Size(88, 26);
            this.btnExport.TabIndex = 172;
            this.btnExport.Text = "导出明细";
            this.btnExport.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // uiButton1
            // 
            this.uiButton1.Image = ((System.Drawing.Image)(resources.GetObject("uiButton1.Image")));
            this.uiButton1.ImageSize = new System.Drawing.Size(20, 20);
            this.uiButton1.Location = new System.Drawing.Point(216, 8);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.ShowFocusRectangle = false;
            this.uiButton1.Size = new System.Drawing.Size(88, 26);
            this.uiButton1.TabIndex = 173;
            this.uiButton1.Text = "导出汇总";
            this.uiButton1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click);
            // 
            // fmWorkCheckFind
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmWorkCheckFind";
            this.Text = "fmIncomeFind";
            this.Load += new System.EventHandler(this.fmWorkCheckFind_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>刷新数据表
		/// 
		/// </summary>
		private void dataRefresh()
		{
			string strSql=null;
			// Dates become yyyy-MM-dd literals between # marks with no time part; both bounds are
			// inclusive.
			strSql=" SELECT * FROM WorkCheck WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd") + "#";
			if(rb_Employee.Checked)
				strSql=strSql + " and 员工姓名 = '" + mcc_Employee.Text.Replace("'", "''") + "'";

			myDataTable = dBo.ExecSQLQuery(strSql);
		
			gridEX1.DataSource=myDataTable;
			// The form's currency manager for myDataTable; delete reads its Position to pick the
			// row, so it is reset to the first row after every query.
			myBind=this.BindingContext[myDataTable];
			myBind.Position=0;
			iCount=myDataTable.Rows.Count;

			// Counts every row per employee as 上班次数. 缺勤 needs an exact status match, while 早退 and
			// 迟到 match anywhere in the text. A status of 迟到早退 therefore adds 1 to both counts.
			strSql = "SELECT 员工姓名, count(*) as 上班次数 , ";
			strSql += " sum(IIf( 状态 ='缺勤', 1, 0)) as 缺勤次数,  ";
			strSql += " sum(IIf( 状态 like '%早退%', 1 , 0)) as 早退次数,";
			strSql += " sum(IIf (状态 like '%迟到%' , 1 , 0) ) as 迟到次数  FROM WorkCheck ";
			strSql += " WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd") + "#";
			if(rb_Employee.Checked)
				strSql=strSql + " and 员工姓名 = '" + mcc_Employee.Text.Replace("'", "''") + "'";

			// Grouping yields one summary row per employee name found in the range.
			strSql += " group by 员工姓名";

			dtAll = dBo.ExecSQLQuery(strSql);
			
			gridEX2.DataSource = dtAll;
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			//写操作日志
			ml.userOut(csBasicConfig.fmWorkCheckFind_Text);
			this.Close();
		}

		/// <summary>查询按钮
		/// 
		/// </summary>
		private void btn_Find_Click(object sender, System.EventArgs e)
		{
			dataRefresh();
		}

		/// <summary>窗体装载事件
		/// 
		/// </summary>
		private void fmWorkCheckFind_Load(object sender, System.EventArgs e)
		{
			this.Text = csBasicConfig.fmWorkCheckFind_Text;
			//写操作日志
			ml.userEnter(csBasicConfig.fmWorkCheckFind_Text);

			// The combo lists names from the shared employee table; its value and display member
			// are both 员工姓名.
			mcc_Employee.DataSource=csBasicConfig.dtEmployeeInfor;

			// Load sets the same seven-day range the named-employee constructor already set.
			dt_From.Value = DateTime.Now.AddDays(-7);
			dt_To.Value = DateTime.Now;
		}

		/// <summary>
		/// Needs the character at index 91 of strUserPower to be "1" and a non-empty last result.
		/// It deletes by the 编号 of the row at myBind.Position, then re-queries so the grids and
		/// iCount match the table.
		/// </summary>
		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			//有权限并且有记录
			if(csBasicConfig.strUserPower.Substring(91,1)=="1" && iCount>0)
			{
				//防止误操作
				MyMessageBox mm=new MyMessageBox("删除记录","是否删除，是选确定，否选取消？",1);
				mm.ShowDialog();
				// Only result 1 from the confirm box proceeds; any other value leaves the record
				// untouched.
				if(mm.result==1)
				{
					string strSql=" DELETE  FROM WorkCheck ";
					strSql=strSql +" WHERE 编号 =" ;
					// 编号 is appended without quotes, so the column is compared as a number.
					strSql=strSql +myDataTable.Rows[myBind.Position]["编号"].ToString();
					dBo.ExecSQLNonQuery(strSql);

					//刷新数据表
					dataRefresh();
				}
			}
		}

		private void btnExport_Click(object sender, System.EventArgs e)
		{
			// The same permission character as delete gates both exports.
			if(csBasicConfig.strUserPower.Substring(91,1)=="1")
			{
				string strTableName = "考勤明细";
				SaveFileDialog saveFD=new SaveFileDialog();
				saveFD.Title="请输入要导出的文件名称，然后单击保存";
				saveFD.FileName = strTableName;
				saveFD.Filter = "Excel工作表(xls)|*.xls";
				saveFD.RestoreDirectory=true;
				
				if(saveFD.ShowDialog()==DialogResult.OK)
				{
					// Exports the detail table from the last query; uiButton1 exports the summary
					// table dtAll instead.
					ml.Export(myDataTable, strTableName, saveFD.FileName);
					MyMessageBox mb=new MyMessageBox("数据已导出！");
					mb.ShowDialog();
				}
			}
			else
			{
				MyMessageBox mb=new MyMessageBox("没有导出权限！");
				mb.ShowDialog();
			}
		}

		private void uiButton1_Click(object sender, System.EventArgs e)
		{
			if(csBasicConfig.strUserPower.Substring(91,1)=="1")
			{
				string strTableName = "考勤汇总";
				SaveFileDialog saveFD=new SaveFileDialog();
				saveFD.Title="请输入要导出的文件名称，然后单击保存";
				saveFD.FileName = strTableName;
				saveFD.Filter = "Excel工作表(xls)|*.xls";
				saveFD.RestoreDirectory=true;
				if(saveFD.ShowDialog()==DialogResult.OK)
				{
					ml.Export(dtAll, strTableName, saveFD.FileName);
					MyMessageBox mb=new MyMessageBox("数据已导出！");
					mb.ShowDialog();
				}
			}
			else
			{
				MyMessageBox mb=new MyMessageBox("没有导出权限！");
				mb.ShowDialog();
			}
		}

	}
}
