/*
 * Lets staff search customers, then browse one customer's bookings, care notes, care records, hair
 * records, consumption cards and bills on separate tabs, export search results and queue text
 * messages. Every tab is filled by a fill method that builds a SQL string, runs it through
 * dBo.ExecSQLQuery, binds the returned DataTable to a grid and keeps a BindingManagerBase for that
 * table. The delete and browse buttons use that manager's Position to pick a row. The customer
 * shown on those tabs is held in strMemberNumber. It comes from the three-argument constructor or
 * from a click in the search grid, and each tab switch reloads its page for the current value.
 */
namespace elvetra
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.OleDb;
	using Janus.Windows.Schedule;
    using Janus.Windows.GridEX;
    using Janus.Windows.UI.CommandBars;
    using Janus.Windows.UI.StatusBar;
    

	/// <summary>
	/// Hosts every tab and its data. The designer layout in InitializeComponent names the grid
	/// columns, and those names must match the column names each SQL query returns.
	/// </summary>
	public class fmMemberAllInforBrowse : fmBaseForm
	{
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox4;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_CardClass;
        private Janus.Windows.EditControls.UIRadioButton chb_CardClass;
        private Janus.Windows.EditControls.UIButton btn_Find;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
        private Janus.Windows.EditControls.UICheckBox chb_Date;
        private System.Windows.Forms.Label label3;
        private Janus.Windows.EditControls.UIRadioButton chb_All;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Name;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Number;
        private Janus.Windows.EditControls.UIRadioButton chb_NoCard;
        private Janus.Windows.EditControls.UIRadioButton chb_Card;
        private Janus.Windows.GridEX.EditControls.EditBox tb_CardNumber;
        private Janus.Windows.EditControls.UIRadioButton chb_CardNumber;
        private Janus.Windows.EditControls.UIRadioButton chb_Name;
        private Janus.Windows.EditControls.UIRadioButton chb_Number;
        private Janus.Windows.UI.Tab.UITabPage tp_Cdr;
        private Janus.Windows.UI.Tab.UITabPage tp_Find;
        private Janus.Windows.UI.Tab.UITabPage tp_Bill;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_BillTo;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_BillFrom;
        private Janus.Windows.EditControls.UICheckBox chb_BillData;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Content;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.EditControls.UIButton btn_AddHs;
        private Janus.Windows.EditControls.UIButton btn_DeleteHs;
        private Janus.Windows.GridEX.GridEX gridEXHs;
        private Janus.Windows.GridEX.GridEX gridEXCdr;
        private Janus.Windows.GridEX.GridEX gridEXCc;
        private Janus.Windows.EditControls.UIButton btn_DeleteCc;
        private Janus.Windows.EditControls.UIButton btn_BrowseWh;
        private Janus.Windows.EditControls.UIButton btn_DeleteWh;
        private Janus.Windows.EditControls.UIButton btn_BrowseDh;
        private Janus.Windows.GridEX.GridEX gridEXWh;
        private Janus.Windows.GridEX.GridEX gridEXDh;
        private Janus.Windows.EditControls.UIButton btn_DeleteDh;
        private Janus.Windows.UI.Tab.UITab tabControl1;
        private Janus.Windows.GridEX.GridEX gridEXBr;
        private Janus.Windows.EditControls.UIButton btn_DeleteBr;
        private Janus.Windows.UI.Tab.UITabPage tp_Br;
        private Janus.Windows.UI.Tab.UITabPage tp_Cr;
        private Janus.Windows.UI.Tab.UITabPage tp_Ci;
        private Janus.Windows.UI.Tab.UITabPage tp_Hi;
        private System.Windows.Forms.Label label5;
        protected Janus.Windows.EditControls.UIButton btnExport;
        protected Janus.Windows.EditControls.UIButton btnSend;
        private Janus.Windows.GridEX.EditControls.EditBox tb_PhoneNumber;
        private Janus.Windows.EditControls.UIRadioButton chb_PhoneNumber;
        private Janus.Windows.GridEX.GridEX gridEX2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox5;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_AllPoint;
        private Janus.Windows.EditControls.UICheckBox uicb_AllPoint;
        private Vallalia.UICtrols.MemberCareCard.ctrlMemberCareCard ctrlMemberCareCard1;
        private Janus.Windows.EditControls.UIRadioButton cb_MemberClass;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_MemberClass;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_BirthTo;
        private System.Windows.Forms.Label label4;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_BirthFrom;
        private Janus.Windows.EditControls.UIRadioButton cb_Birth;
        protected Janus.Windows.EditControls.UIButton btnSelectAll;
        private System.Data.DataSet tmpDataSet;
		/// <summary>
		/// Holds the last search result. The export button and the search grid's mouse-up handler
		/// both read from it.
		/// </summary>
		private System.Data.DataTable myDataTable = new System.Data.DataTable();
        private System.Data.DataTable myDataTableBr = new System.Data.DataTable();
        /// <summary>
        /// A DataTable, not a DataSet. Only its first row is passed to the care card control.
        /// </summary>
        private System.Data.DataTable myDataSetCi = new System.Data.DataTable();
        private System.Data.DataTable myDataSetCc = new System.Data.DataTable();
        private System.Data.DataTable myDataSetWh = new System.Data.DataTable();
        private System.Data.DataTable myDataSetDh = new System.Data.DataTable();
        private System.Data.DataTable myDataSetHs = new System.Data.DataTable();
        private System.Data.DataTable myDataSetCdr = new System.Data.DataTable();
        private csMakeLog ml = new csMakeLog();
        private csDataBaseOperator dBo = new csDataBaseOperator();

        /// <summary>
        /// Holds the customer number that every per-customer query filters on. It is null when the
        /// form is built without a number, and then the per-customer queries compare against an
        /// empty string.
        /// </summary>
        string strMemberNumber;
		/// <summary>
		/// Holds the row count of the last search. The mouse-up handler reads a row only when this
		/// is above zero, so clicking an empty result grid never indexes Rows.
		/// </summary>
		int iCount;
		/// <summary>
		/// Each manager below is looked up from the form's BindingContext for the same table its
		/// grid is bound to. Handlers read rows from Rows[Position], so a manager must be refreshed
		/// whenever its table is replaced.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase myBind;
        private System.Windows.Forms.BindingManagerBase myBindBr;
        private System.Windows.Forms.BindingManagerBase myBindCc;
        private System.Windows.Forms.BindingManagerBase myBindWh;
        private System.Windows.Forms.BindingManagerBase myBindDh;
        private System.Windows.Forms.BindingManagerBase myBindCdr;
        private fmMain mainForm;
		
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds the controls only; mainForm stays null. The browse and SMS buttons call into
        /// mainForm, so those features need one of the other constructors.
        /// </summary>
        public fmMemberAllInforBrowse()
		{
			InitializeComponent();	
        }
		
		
		public fmMemberAllInforBrowse(fmMain f)
		{
			InitializeComponent();
			
			mainForm = f;
		}


        /// <summary>
        /// Loads every per-customer tab except bills up front, then picks the starting tab. which 0
        /// opens bookings, 1 opens care records, 2 opens care notes and 3 opens hair records; any
        /// other value keeps the designer's first tab, the search page. These fills run before Load
        /// has set the date controls, which is why fillBill is left until its tab is opened.
        /// </summary>
        public fmMemberAllInforBrowse(fmMain f, string mNumber, int which)
        {
            InitializeComponent();

            mainForm = f;
            strMemberNumber = mNumber;
            //灌入相关记录
            fillBr();
            fillCi();
            fillCr();
            fillCdr();
            fillHi();

            if (which == 0)
                tabControl1.SelectedTab = tp_Br;
            if (which == 1)
                tabControl1.SelectedTab = tp_Cr;
            if (which == 2)
                tabControl1.SelectedTab = tp_Ci;
            if (which == 3)
                tabControl1.SelectedTab = tp_Hi;
        }

		
		/// <summary>
		/// Disposes the designer component container before the base form releases its own
		/// resources.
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


		/// <summary>
		/// Designer-built layout. gridEX2 is hierarchical, and its child tables bind through
		/// DataMember ItemDetail and ProductDetail, which must stay equal to the relation names
		/// fillBill creates. tp_Ci and tp_Hi start with TabVisible false.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout gridEXWh_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmMemberAllInforBrowse));
            Janus.Windows.GridEX.GridEXLayout mcc_CardClass_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_MemberClass_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXBr_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXCc_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXDh_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXCdr_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXHs_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.btn_AddHs = new Janus.Windows.EditControls.UIButton();
            this.btn_DeleteHs = new Janus.Windows.EditControls.UIButton();
            this.btn_DeleteWh = new Janus.Windows.EditControls.UIButton();
            this.btn_BrowseDh = new Janus.Windows.EditControls.UIButton();
            this.btn_BrowseWh = new Janus.Windows.EditControls.UIButton();
            this.btn_DeleteDh = new Janus.Windows.EditControls.UIButton();
            this.btn_DeleteCc = new Janus.Windows.EditControls.UIButton();
            this.btn_DeleteBr = new Janus.Windows.EditControls.UIButton();
            this.gridEXWh = new Janus.Windows.GridEX.GridEX();
            this.tabControl1 = new Janus.Windows.UI.Tab.UITab();
            this.tp_Find = new Janus.Windows.UI.Tab.UITabPage();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox5 = new Janus.Windows.EditControls.UIGroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_Content = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSend = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.dt_BirthTo = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.dt_BirthFrom = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.cb_Birth = new Janus.Windows.EditControls.UIRadioButton();
            this.mcc_CardClass = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cb_MemberClass = new Janus.Windows.EditControls.UIRadioButton();
            this.mcc_MemberClass = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.tb_AllPoint = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.uicb_AllPoint = new Janus.Windows.EditControls.UICheckBox();
            this.chb_PhoneNumber = new Janus.Windows.EditControls.UIRadioButton();
            this.chb_CardClass = new Janus.Windows.EditControls.UIRadioButton();
            this.chb_Card = new Janus.Windows.EditControls.UIRadioButton();
            this.tb_CardNumber = new Janus.Windows.GridEX.EditControls.EditBox();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.tb_Name = new Janus.Windows.GridEX.EditControls.EditBox();
            this.btn_Find = new Janus.Windows.EditControls.UIButton();
            this.chb_Name = new Janus.Windows.EditControls.UIRadioButton();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.tb_Number = new Janus.Windows.GridEX.EditControls.EditBox();
            this.chb_NoCard = new Janus.Windows.EditControls.UIRadioButton();
            this.chb_Date = new Janus.Windows.EditControls.UICheckBox();
            this.chb_CardNumber = new Janus.Windows.EditControls.UIRadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.chb_All = new Janus.Windows.EditControls.UIRadioButton();
            this.tb_PhoneNumber = new Janus.Windows.GridEX.EditControls.EditBox();
            this.chb_Number = new Janus.Windows.EditControls.UIRadioButton();
            this.tp_Br = new Janus.Windows.UI.Tab.UITabPage();
            this.gridEXBr = new Janus.Windows.GridEX.GridEX();
            this.tp_Ci = new Janus.Windows.UI.Tab.UITabPage();
            this.ctrlMemberCareCard1 = new Vallalia.UICtrols.MemberCareCard.ctrlMemberCareCard();
            this.tp_Cr = new Janus.Windows.UI.Tab.UITabPage();
            this.gridEXCc = new Janus.Windows.GridEX.GridEX();
            this.tp_Hi = new Janus.Windows.UI.Tab.UITabPage();
            this.gridEXDh = new Janus.Windows.GridEX.GridEX();
            this.tp_Cdr = new Janus.Windows.UI.Tab.UITabPage();
            this.uiGroupBox4 = new Janus.Windows.EditControls.UIGroupBox();
            this.gridEXCdr = new Janus.Windows.GridEX.GridEX();
            this.tp_Bill = new Janus.Windows.UI.Tab.UITabPage();
            this.gridEX2 = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.dt_BillFrom = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.chb_BillData = new Janus.Windows.EditControls.UICheckBox();
            this.dt_BillTo = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.gridEXHs = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnSelectAll = new Janus.Windows.EditControls.UIButton();
            this.btnExport = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXWh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tp_Find.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox5)).BeginInit();
            this.uiGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.tp_Br.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXBr)).BeginInit();
            this.tp_Ci.SuspendLayout();
            this.tp_Cr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXCc)).BeginInit();
            this.tp_Hi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXDh)).BeginInit();
            this.tp_Cdr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).BeginInit();
            this.uiGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXCdr)).BeginInit();
            this.tp_Bill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXHs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_AddHs
            // 
            this.btn_AddHs.Location = new System.Drawing.Point(0, 0);
            this.btn_AddHs.Name = "btn_AddHs";
            this.btn_AddHs.Size = new System.Drawing.Size(75, 23);
            this.btn_AddHs.TabIndex = 0;
            // 
            // btn_DeleteHs
            // 
            this.btn_DeleteHs.Location = new System.Drawing.Point(0, 0);
            this.btn_DeleteHs.Name = "btn_DeleteHs";
            this.btn_DeleteHs.Size = new System.Drawing.Size(75, 23);
            this.btn_DeleteHs.TabIndex = 0;
            // 
            // btn_DeleteWh
            // 
            this.btn_DeleteWh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btn_DeleteWh.Location = new System.Drawing.Point(448, 216);
            this.btn_DeleteWh.Name = "btn_DeleteWh";
            this.btn_DeleteWh.ShowFocusRectangle = false;
            this.btn_DeleteWh.Size = new System.Drawing.Size(80, 24);
            this.btn_DeleteWh.TabIndex = 210;
            this.btn_DeleteWh.Text = "删 除";
            this.btn_DeleteWh.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_DeleteWh.Click += new System.EventHandler(this.btn_DeleteWarmHair_Click);
            // 
            // btn_BrowseDh
            // 
            this.btn_BrowseDh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btn_BrowseDh.Location = new System.Drawing.Point(184, 536);
            this.btn_BrowseDh.Name = "btn_BrowseDh";
            this.btn_BrowseDh.ShowFocusRectangle = false;
            this.btn_BrowseDh.Size = new System.Drawing.Size(80, 24);
            this.btn_BrowseDh.TabIndex = 208;
            this.btn_BrowseDh.Text = "查 看";
            this.btn_BrowseDh.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_BrowseDh.Click += new System.EventHandler(this.btn_BrowseDyeHair_Click);
            // 
            // btn_BrowseWh
            // 
            this.btn_BrowseWh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btn_BrowseWh.Location = new System.Drawing.Point(176, 216);
            this.btn_BrowseWh.Name = "btn_BrowseWh";
            this.btn_BrowseWh.ShowFocusRectangle = false;
            this.btn_BrowseWh.Size = new System.Drawing.Size(80, 24);
            this.btn_BrowseWh.TabIndex = 207;
            this.btn_BrowseWh.Text = "查 看";
            this.btn_BrowseWh.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_BrowseWh.Click += new System.EventHandler(this.btn_BrowseWareHair_Click);
            // 
            // btn_DeleteDh
            // 
            this.btn_DeleteDh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btn_DeleteDh.Location = new System.Drawing.Point(456, 536);
            this.btn_DeleteDh.Name = "btn_DeleteDh";
            this.btn_DeleteDh.ShowFocusRectangle = false;
            this.btn_DeleteDh.Size = new System.Drawing.Size(80, 24);
            this.btn_DeleteDh.TabIndex = 204;
            this.btn_DeleteDh.Text = "删 除";
            this.btn_DeleteDh.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_DeleteDh.Click += new System.EventHandler(this.btn_DeleteDyeHair_Click);
            // 
            // btn_DeleteCc
            // 
            this.btn_DeleteCc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btn_DeleteCc.Location = new System.Drawing.Point(448, 528);
            this.btn_DeleteCc.Name = "btn_DeleteCc";
            this.btn_DeleteCc.ShowFocusRectangle = false;
            this.btn_DeleteCc.Size = new System.Drawing.Size(80, 24);
            this.btn_DeleteCc.TabIndex = 198;
            this.btn_DeleteCc.Text = "删 除";
            this.btn_DeleteCc.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_DeleteCc.Click += new System.EventHandler(this.btn_DeleteCareInfor_Click);
            // 
            // btn_DeleteBr
            // 
            this.btn_DeleteBr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btn_DeleteBr.Location = new System.Drawing.Point(464, 552);
            this.btn_DeleteBr.Name = "btn_DeleteBr";
            this.btn_DeleteBr.ShowFocusRectangle = false;
            this.btn_DeleteBr.Size = new System.Drawing.Size(80, 24);
            this.btn_DeleteBr.TabIndex = 203;
            this.btn_DeleteBr.Text = "删 除";
            this.btn_DeleteBr.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_DeleteBr.Click += new System.EventHandler(this.btn_DeleteBr_Click);
            // 
            // gridEXWh
            // 
            this.gridEXWh.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEXWh_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>烫发记录表</Caption><Columns Collection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Width>49</Width></Column0><Column1 ID=\"卷发员\"><Caption>卷发员</Caption><DataMember>卷发员</DataMember><Key>卷发员</Key><Position>1</Position><Width>63</Width></Column1><Column2 ID=\"中和员\"><Caption>中和员</Caption><DataMember>中和员</DataMember><Key>中和员</Key><Position>2</Position><Width>66</Width></Column2><Column3 ID=\"接待员\"><Caption>接待员</Caption><DataMember>接待员</DataMember><Key>接待员</Key><Position>3</Position><Width>65</Width></Column3><Column4 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key><Position>4</Position><Width>85</Width></Column4><Column5 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>5</Position><Width>492</Width></Column5></Columns><GroupCondition ID=\"\" /><Key>WarmHairRecord</Key></RootTable></GridEXLayoutData>";
            this.gridEXWh.DesignTimeLayout = gridEXWh_DesignTimeLayout;
            this.gridEXWh.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEXWh.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEXWh.GroupByBoxVisible = false;
            this.gridEXWh.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEXWh.Location = new System.Drawing.Point(0, 0);
            this.gridEXWh.Name = "gridEXWh";
            this.gridEXWh.Size = new System.Drawing.Size(824, 208);
            this.gridEXWh.TabIndex = 405;
            this.gridEXWh.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEXWh.TabStop = false;
            this.gridEXWh.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.LightGray;
            this.tabControl1.Controls.Add(this.tp_Find);
            this.tabControl1.Controls.Add(this.tp_Ci);
            this.tabControl1.Controls.Add(this.tp_Br);
            this.tabControl1.Controls.Add(this.tp_Cr);
            this.tabControl1.Controls.Add(this.tp_Hi);
            this.tabControl1.Controls.Add(this.tp_Cdr);
            this.tabControl1.Controls.Add(this.tp_Bill);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.PanelFormatStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(848, 598);
            this.tabControl1.TabIndex = 419;
            this.tabControl1.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tp_Find,
            this.tp_Br,
            this.tp_Ci,
            this.tp_Cr,
            this.tp_Hi,
            this.tp_Cdr,
            this.tp_Bill});
            this.tabControl1.TabStripAlignment = Janus.Windows.UI.Tab.TabStripAlignment.Left;
            this.tabControl1.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
            this.tabControl1.SelectedTabChanged += new Janus.Windows.UI.Tab.TabEventHandler(this.tabControl1_SelectedTabChanged);
            // 
            // tp_Find
            // 
            this.tp_Find.Controls.Add(this.gridEX1);
            this.tp_Find.Controls.Add(this.uiGroupBox5);
            this.tp_Find.Controls.Add(this.uiGroupBox3);
            this.tp_Find.Location = new System.Drawing.Point(23, 1);
            this.tp_Find.Name = "tp_Find";
            this.tp_Find.Size = new System.Drawing.Size(824, 596);
            this.tp_Find.TabIndex = 8;
            this.tp_Find.Text = "顾客查询";
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需" +
                "要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            this.gridEX1.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>MemberInfor</Caption><Columns Collection=\"true\"><Column0 ID=\"顾客编号\"><AggregateFunction>Count</AggregateFunction><Caption>顾客编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>顾客编号</DataMember><Key>顾客编号</Key><PrintMode>PrintAlways</PrintMode><Position>0</Position><Width>58</Width></Column0><Column1 ID=\"顾客姓名\"><Caption>顾客姓名</Caption><DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><PrintMode>PrintAlways</PrintMode><Position>1</Position><Width>58</Width></Column1><Column2 ID=\"固定电话\"><Caption>固定电话</Caption><DataMember>固定电话</DataMember><Key>固定电话</Key><PrintMode>PrintAlways</PrintMode><Position>2</Position><Width>94</Width></Column2><Column3 ID=\"手机号码\"><Caption>手机号码</Caption><DataMember>手机号码</DataMember><Key>手机号码</Key><PrintMode>PrintAlways</PrintMode><Position>3</Position><Width>101</Width></Column3><Column4 ID=\"生日\"><Caption>生日</Caption><DataMember>生日</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>生日</Key><PrintMode>PrintAlways</PrintMode><Position>4</Position><Width>93</Width></Column4><Column5 ID=\"积分\"><Caption>积分</Caption><DataMember>积分</DataMember><Key>积分</Key><Position>5</Position><Width>50</Width></Column5><Column6 ID=\"开户日期\"><Caption>开户日期</Caption><DataMember>开户日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>开户日期</Key><PrintMode>PrintAlways</PrintMode><Position>6</Position><Width>82</Width></Column6><Column7 ID=\"顾客性别\"><Caption>性别</Caption><DataMember>顾客性别</DataMember><Key>顾客性别</Key><PrintMode>PrintAlways</PrintMode><Position>7</Position><Width>37</Width></Column7><Column8 ID=\"所在单位\"><Caption>所在单位</Caption><DataMember>所在单位</DataMember><Key>所在单位</Key><PrintMode>PrintAlways</PrintMode><Position>8</Position></Column8><Column9 ID=\"联系地址\"><Caption>联系地址</Caption><DataMember>联系地址</DataMember><Key>联系地址</Key><PrintMode>PrintNever</PrintMode><Position>9</Position><Width>129</Width></Column9><Column10 ID=\"证件号\"><Caption>证件号</Caption><DataMember>证件号</DataMember><Key>证件号</Key><PrintMode>PrintNever</PrintMode><Position>10</Position></Column10><Column11 ID=\"电子邮件\"><Caption>电子邮件</Caption><DataMember>电子邮件</DataMember><Key>电子邮件</Key><PrintMode>PrintNever</PrintMode><Position>11</Position></Column11><Column12 ID=\"邮政编码\"><Caption>邮政编码</Caption><DataMember>邮政编码</DataMember><Key>邮政编码</Key><PrintMode>PrintNever</PrintMode><Position>12</Position></Column12><Column13 ID=\"顾客级别\"><Caption>顾客级别</Caption><DataMember>顾客级别</DataMember><Key>顾客级别</Key><PrintMode>PrintNever</PrintMode><Position>13</Position><Width>58</Width></Column13><Column14 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><PrintMode>PrintNever</PrintMode><Position>14</Position></Column14></Columns><GroupCondition ID=\"\" /><Key>MemberInfor</Key></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            this.gridEX1.GroupTotals = Janus.Windows.GridEX.GroupTotals.VisibleGroup;
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX1.Location = new System.Drawing.Point(0, 112);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridEX1.Size = new System.Drawing.Size(824, 380);
            this.gridEX1.TabIndex = 419;
            this.gridEX1.TableHeaderFormatStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridEX1.TabStop = false;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox5.Controls.Add(this.label5);
            this.uiGroupBox5.Controls.Add(this.tb_Content);
            this.uiGroupBox5.Controls.Add(this.label1);
            this.uiGroupBox5.Controls.Add(this.btnSend);
            this.uiGroupBox5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox5.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox5.Location = new System.Drawing.Point(0, 492);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(824, 104);
            this.uiGroupBox5.TabIndex = 457;
            this.uiGroupBox5.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(8, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(728, 16);
            this.label5.TabIndex = 446;
            this.label5.Text = "［注］发送短信：请按住Shift或Ctrl键，点击鼠标，选择要发送的顾客，然后输入短信内容，点击［发送短信］按钮";
            // 
            // tb_Content
            // 
            this.tb_Content.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Content.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Content.Location = new System.Drawing.Point(56, 40);
            this.tb_Content.MaxLength = 250;
            this.tb_Content.Multiline = true;
            this.tb_Content.Name = "tb_Content";
            this.tb_Content.Size = new System.Drawing.Size(648, 48);
            this.tb_Content.TabIndex = 443;
            this.tb_Content.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.tb_Content.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(8, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 17);
            this.label1.TabIndex = 444;
            this.label1.Text = "内 容：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSend
            // 
            this.btnSend.Image = ((System.Drawing.Image)(resources.GetObject("btnSend.Image")));
            this.btnSend.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSend.Location = new System.Drawing.Point(712, 56);
            this.btnSend.Name = "btnSend";
            this.btnSend.ShowFocusRectangle = false;
            this.btnSend.Size = new System.Drawing.Size(96, 32);
            this.btnSend.TabIndex = 170;
            this.btnSend.Text = "群发短信";
            this.btnSend.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.dt_BirthTo);
            this.uiGroupBox3.Controls.Add(this.label4);
            this.uiGroupBox3.Controls.Add(this.dt_BirthFrom);
            this.uiGroupBox3.Controls.Add(this.cb_Birth);
            this.uiGroupBox3.Controls.Add(this.mcc_CardClass);
            this.uiGroupBox3.Controls.Add(this.cb_MemberClass);
            this.uiGroupBox3.Controls.Add(this.mcc_MemberClass);
            this.uiGroupBox3.Controls.Add(this.tb_AllPoint);
            this.uiGroupBox3.Controls.Add(this.uicb_AllPoint);
            this.uiGroupBox3.Controls.Add(this.chb_PhoneNumber);
            this.uiGroupBox3.Controls.Add(this.chb_CardClass);
            this.uiGroupBox3.Controls.Add(this.chb_Card);
            this.uiGroupBox3.Controls.Add(this.tb_CardNumber);
            this.uiGroupBox3.Controls.Add(this.dt_To);
            this.uiGroupBox3.Controls.Add(this.tb_Name);
            this.uiGroupBox3.Controls.Add(this.btn_Find);
            this.uiGroupBox3.Controls.Add(this.chb_Name);
            this.uiGroupBox3.Controls.Add(this.dt_From);
            this.uiGroupBox3.Controls.Add(this.tb_Number);
            this.uiGroupBox3.Controls.Add(this.chb_NoCard);
            this.uiGroupBox3.Controls.Add(this.chb_Date);
            this.uiGroupBox3.Controls.Add(this.chb_CardNumber);
            this.uiGroupBox3.Controls.Add(this.label3);
            this.uiGroupBox3.Controls.Add(this.chb_All);
            this.uiGroupBox3.Controls.Add(this.tb_PhoneNumber);
            this.uiGroupBox3.Controls.Add(this.chb_Number);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(824, 112);
            this.uiGroupBox3.TabIndex = 456;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // dt_BirthTo
            // 
            this.dt_BirthTo.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_BirthTo.CustomFormat = "MM-dd";
            this.dt_BirthTo.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
            this.dt_BirthTo.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_BirthTo.DropDownCalendar.Name = "";
            this.dt_BirthTo.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_BirthTo.DropDownCalendar.TabIndex = 0;
            this.dt_BirthTo.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_BirthTo.Location = new System.Drawing.Point(512, 32);
            this.dt_BirthTo.Name = "dt_BirthTo";
            this.dt_BirthTo.Size = new System.Drawing.Size(64, 21);
            this.dt_BirthTo.TabIndex = 467;
            this.dt_BirthTo.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_BirthTo.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(472, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 24);
            this.label4.TabIndex = 468;
            this.label4.Text = "到：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dt_BirthFrom
            // 
            this.dt_BirthFrom.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_BirthFrom.CustomFormat = "MM-dd";
            this.dt_BirthFrom.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
            this.dt_BirthFrom.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_BirthFrom.DropDownCalendar.Name = "";
            this.dt_BirthFrom.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_BirthFrom.DropDownCalendar.TabIndex = 0;
            this.dt_BirthFrom.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_BirthFrom.Location = new System.Drawing.Point(408, 32);
            this.dt_BirthFrom.Name = "dt_BirthFrom";
            this.dt_BirthFrom.Size = new System.Drawing.Size(64, 21);
            this.dt_BirthFrom.TabIndex = 465;
            this.dt_BirthFrom.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_BirthFrom.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // cb_Birth
            // 
            this.cb_Birth.BackColor = System.Drawing.Color.Transparent;
            this.cb_Birth.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_Birth.Location = new System.Drawing.Point(312, 32);
            this.cb_Birth.Name = "cb_Birth";
            this.cb_Birth.Size = new System.Drawing.Size(88, 24);
            this.cb_Birth.TabIndex = 466;
            this.cb_Birth.Text = "生日从：";
            this.cb_Birth.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // mcc_CardClass
            // 
            this.mcc_CardClass.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_CardClass.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_CardClass.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcc_CardClass_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"类别编号\"><Caption>类别编号</Caption><DataMember>类别编号</DataMember><Key>类别编号</Key><Position>0</Position><Width>80</Width></Column0><Column1 ID=\"类别名称\"><Caption>类别名称</Caption><DataMember>类别名称</DataMember><Key>类别名称</Key><Position>1</Position><Width>200</Width></Column1></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>类别名称</DisplayMember><ValueMember>类别名称</ValueMember></GridEXLayoutData>";
            this.mcc_CardClass.DesignTimeLayout = mcc_CardClass_DesignTimeLayout;
            this.mcc_CardClass.DisplayMember = "类别名称";
            this.mcc_CardClass.Enabled = false;
            this.mcc_CardClass.Location = new System.Drawing.Point(584, 56);
            this.mcc_CardClass.Name = "mcc_CardClass";
            this.mcc_CardClass.Size = new System.Drawing.Size(128, 21);
            this.mcc_CardClass.TabIndex = 452;
            this.mcc_CardClass.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.mcc_CardClass.ValueMember = "类别名称";
            this.mcc_CardClass.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // cb_MemberClass
            // 
            this.cb_MemberClass.BackColor = System.Drawing.Color.Transparent;
            this.cb_MemberClass.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_MemberClass.Location = new System.Drawing.Point(312, 56);
            this.cb_MemberClass.Name = "cb_MemberClass";
            this.cb_MemberClass.Size = new System.Drawing.Size(88, 24);
            this.cb_MemberClass.TabIndex = 462;
            this.cb_MemberClass.Text = "顾客级别：";
            this.cb_MemberClass.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.cb_MemberClass.CheckedChanged += new System.EventHandler(this.cb_MemberClass_CheckedChanged);
            // 
            // mcc_MemberClass
            // 
            this.mcc_MemberClass.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_MemberClass.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_MemberClass.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcc_MemberClass_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"名称\"><Caption>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><Position>0</Position></Column0></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>名称</DisplayMember><ValueMember>名称</ValueMember></GridEXLayoutData>";
            this.mcc_MemberClass.DesignTimeLayout = mcc_MemberClass_DesignTimeLayout;
            this.mcc_MemberClass.DisplayMember = "名称";
            this.mcc_MemberClass.Enabled = false;
            this.mcc_MemberClass.Location = new System.Drawing.Point(408, 56);
            this.mcc_MemberClass.Name = "mcc_MemberClass";
            this.mcc_MemberClass.Size = new System.Drawing.Size(112, 21);
            this.mcc_MemberClass.TabIndex = 461;
            this.mcc_MemberClass.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.mcc_MemberClass.ValueMember = "名称";
            this.mcc_MemberClass.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_AllPoint
            // 
            this.tb_AllPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_AllPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_AllPoint.DecimalDigits = 2;
            this.tb_AllPoint.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Numeric;
            this.tb_AllPoint.Location = new System.Drawing.Point(760, 8);
            this.tb_AllPoint.Name = "tb_AllPoint";
            this.tb_AllPoint.Size = new System.Drawing.Size(40, 21);
            this.tb_AllPoint.TabIndex = 457;
            this.tb_AllPoint.Text = "100";
            this.tb_AllPoint.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.tb_AllPoint.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.tb_AllPoint.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uicb_AllPoint
            // 
            this.uicb_AllPoint.Location = new System.Drawing.Point(672, 8);
            this.uicb_AllPoint.Name = "uicb_AllPoint";
            this.uicb_AllPoint.Size = new System.Drawing.Size(88, 23);
            this.uicb_AllPoint.TabIndex = 456;
            this.uicb_AllPoint.Text = "积分超过：";
            this.uicb_AllPoint.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // chb_PhoneNumber
            // 
            this.chb_PhoneNumber.BackColor = System.Drawing.Color.Transparent;
            this.chb_PhoneNumber.Location = new System.Drawing.Point(104, 8);
            this.chb_PhoneNumber.Name = "chb_PhoneNumber";
            this.chb_PhoneNumber.Size = new System.Drawing.Size(80, 24);
            this.chb_PhoneNumber.TabIndex = 454;
            this.chb_PhoneNumber.TabStop = false;
            this.chb_PhoneNumber.Text = "手机号码";
            this.chb_PhoneNumber.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chb_PhoneNumber.CheckedChanged += new System.EventHandler(this.chb_PhoneNumber_CheckedChanged);
            // 
            // chb_CardClass
            // 
            this.chb_CardClass.BackColor = System.Drawing.Color.Transparent;
            this.chb_CardClass.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_CardClass.Location = new System.Drawing.Point(528, 56);
            this.chb_CardClass.Name = "chb_CardClass";
            this.chb_CardClass.Size = new System.Drawing.Size(64, 24);
            this.chb_CardClass.TabIndex = 453;
            this.chb_CardClass.Text = "卡级：";
            this.chb_CardClass.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chb_CardClass.CheckedChanged += new System.EventHandler(this.chb_CardClass_CheckedChanged);
            // 
            // chb_Card
            // 
            this.chb_Card.BackColor = System.Drawing.Color.Transparent;
            this.chb_Card.Checked = true;
            this.chb_Card.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_Card.Location = new System.Drawing.Point(8, 32);
            this.chb_Card.Name = "chb_Card";
            this.chb_Card.Size = new System.Drawing.Size(88, 24);
            this.chb_Card.TabIndex = 2;
            this.chb_Card.Text = "持卡顾客";
            this.chb_Card.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // tb_CardNumber
            // 
            this.tb_CardNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_CardNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_CardNumber.Enabled = false;
            this.tb_CardNumber.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_CardNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb_CardNumber.Location = new System.Drawing.Point(184, 80);
            this.tb_CardNumber.MaxLength = 100;
            this.tb_CardNumber.Name = "tb_CardNumber";
            this.tb_CardNumber.Size = new System.Drawing.Size(104, 23);
            this.tb_CardNumber.TabIndex = 1;
            this.tb_CardNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.tb_CardNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // dt_To
            // 
            this.dt_To.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_To.Location = new System.Drawing.Point(552, 8);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new System.Drawing.Size(112, 21);
            this.dt_To.TabIndex = 12;
            this.dt_To.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // tb_Name
            // 
            this.tb_Name.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Name.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Name.Enabled = false;
            this.tb_Name.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Name.Location = new System.Drawing.Point(184, 56);
            this.tb_Name.MaxLength = 100;
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(104, 23);
            this.tb_Name.TabIndex = 9;
            this.tb_Name.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.tb_Name.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // btn_Find
            // 
            this.btn_Find.BackColor = System.Drawing.Color.Transparent;
            this.btn_Find.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Find.Image = ((System.Drawing.Image)(resources.GetObject("btn_Find.Image")));
            this.btn_Find.Location = new System.Drawing.Point(712, 80);
            this.btn_Find.Name = "btn_Find";
            this.btn_Find.ShowFocusRectangle = false;
            this.btn_Find.Size = new System.Drawing.Size(88, 24);
            this.btn_Find.TabIndex = 16;
            this.btn_Find.Text = "查 询(&F)";
            this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
            // 
            // chb_Name
            // 
            this.chb_Name.BackColor = System.Drawing.Color.Transparent;
            this.chb_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_Name.Location = new System.Drawing.Point(104, 56);
            this.chb_Name.Name = "chb_Name";
            this.chb_Name.Size = new System.Drawing.Size(88, 24);
            this.chb_Name.TabIndex = 6;
            this.chb_Name.Text = "顾客姓名：";
            this.chb_Name.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chb_Name.CheckedChanged += new System.EventHandler(this.chb_Name_CheckedChanged);
            // 
            // dt_From
            // 
            this.dt_From.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_From.Location = new System.Drawing.Point(408, 8);
            this.dt_From.Name = "dt_From";
            this.dt_From.Size = new System.Drawing.Size(112, 21);
            this.dt_From.TabIndex = 11;
            this.dt_From.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // tb_Number
            // 
            this.tb_Number.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Number.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Number.Enabled = false;
            this.tb_Number.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Number.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_Number.Location = new System.Drawing.Point(184, 32);
            this.tb_Number.MaxLength = 100;
            this.tb_Number.Name = "tb_Number";
            this.tb_Number.Size = new System.Drawing.Size(104, 23);
            this.tb_Number.TabIndex = 8;
            this.tb_Number.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.tb_Number.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // chb_NoCard
            // 
            this.chb_NoCard.BackColor = System.Drawing.Color.Transparent;
            this.chb_NoCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_NoCard.Location = new System.Drawing.Point(8, 56);
            this.chb_NoCard.Name = "chb_NoCard";
            this.chb_NoCard.Size = new System.Drawing.Size(88, 24);
            this.chb_NoCard.TabIndex = 3;
            this.chb_NoCard.Text = "普通顾客";
            this.chb_NoCard.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // chb_Date
            // 
            this.chb_Date.BackColor = System.Drawing.Color.Transparent;
            this.chb_Date.Location = new System.Drawing.Point(312, 8);
            this.chb_Date.Name = "chb_Date";
            this.chb_Date.Size = new System.Drawing.Size(128, 23);
            this.chb_Date.TabIndex = 10;
            this.chb_Date.Text = "开户日期从：";
            this.chb_Date.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // chb_CardNumber
            // 
            this.chb_CardNumber.BackColor = System.Drawing.Color.Transparent;
            this.chb_CardNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_CardNumber.Location = new System.Drawing.Point(104, 80);
            this.chb_CardNumber.Name = "chb_CardNumber";
            this.chb_CardNumber.Size = new System.Drawing.Size(88, 24);
            this.chb_CardNumber.TabIndex = 4;
            this.chb_CardNumber.Text = "刷卡查询：";
            this.chb_CardNumber.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chb_CardNumber.CheckedChanged += new System.EventHandler(this.chb_CardNumber_CheckedChanged);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(512, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 24);
            this.label3.TabIndex = 410;
            this.label3.Text = "到：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chb_All
            // 
            this.chb_All.BackColor = System.Drawing.Color.Transparent;
            this.chb_All.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_All.Location = new System.Drawing.Point(8, 8);
            this.chb_All.Name = "chb_All";
            this.chb_All.Size = new System.Drawing.Size(88, 24);
            this.chb_All.TabIndex = 7;
            this.chb_All.Text = "所有顾客";
            this.chb_All.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // tb_PhoneNumber
            // 
            this.tb_PhoneNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_PhoneNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_PhoneNumber.Enabled = false;
            this.tb_PhoneNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb_PhoneNumber.Location = new System.Drawing.Point(184, 8);
            this.tb_PhoneNumber.MaxLength = 20;
            this.tb_PhoneNumber.Name = "tb_PhoneNumber";
            this.tb_PhoneNumber.Size = new System.Drawing.Size(104, 21);
            this.tb_PhoneNumber.TabIndex = 455;
            this.tb_PhoneNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.tb_PhoneNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // chb_Number
            // 
            this.chb_Number.BackColor = System.Drawing.Color.Transparent;
            this.chb_Number.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_Number.Location = new System.Drawing.Point(104, 32);
            this.chb_Number.Name = "chb_Number";
            this.chb_Number.Size = new System.Drawing.Size(88, 24);
            this.chb_Number.TabIndex = 5;
            this.chb_Number.Text = "顾客编号：";
            this.chb_Number.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chb_Number.CheckedChanged += new System.EventHandler(this.chb_Number_CheckedChanged);
            // 
            // tp_Br
            // 
            this.tp_Br.Controls.Add(this.gridEXBr);
            this.tp_Br.Controls.Add(this.btn_DeleteBr);
            this.tp_Br.Location = new System.Drawing.Point(23, 1);
            this.tp_Br.Name = "tp_Br";
            this.tp_Br.Size = new System.Drawing.Size(824, 596);
            this.tp_Br.TabIndex = 6;
            this.tp_Br.Text = "预约记录";
            // 
            // gridEXBr
            // 
            this.gridEXBr.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXBr.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需" +
                "要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEXBr_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>MemberBooking</Caption><Columns Collection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Width>39</Width></Column0><Column1 ID=\"项目名称\"><Caption>项目名称</Caption><DataMember>项目名称</DataMember><Key>项目名称</Key><Position>1</Position><Width>199</Width></Column1><Column2 ID=\"预约员工\"><Caption>预约员工</Caption><DataMember>预约员工</DataMember><Key>预约员工</Key><Position>2</Position><Width>67</Width></Column2><Column3 ID=\"登记时间\"><Caption>登记时间</Caption><DataMember>登记时间</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>登记时间</Key><Position>3</Position><Width>85</Width></Column3><Column4 ID=\"预约时间\"><Caption>预约时间</Caption><DataMember>预约时间</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>预约时间</Key><Position>4</Position><Width>86</Width></Column4><Column5 ID=\"状态\"><Caption>状态</Caption><DataMember>状态</DataMember><Key>状态</Key><Position>5</Position><Width>54</Width></Column5><Column6 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>6</Position><Width>291</Width></Column6></Columns><GroupCondition ID=\"\" /><Key>MemberBooking</Key></RootTable></GridEXLayoutData>";
            this.gridEXBr.DesignTimeLayout = gridEXBr_DesignTimeLayout;
            this.gridEXBr.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEXBr.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEXBr.GroupByBoxVisible = false;
            this.gridEXBr.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEXBr.Location = new System.Drawing.Point(0, 0);
            this.gridEXBr.Name = "gridEXBr";
            this.gridEXBr.Size = new System.Drawing.Size(824, 536);
            this.gridEXBr.TabIndex = 407;
            this.gridEXBr.TabStop = false;
            this.gridEXBr.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tp_Ci
            // 
            this.tp_Ci.Controls.Add(this.ctrlMemberCareCard1);
            this.tp_Ci.Location = new System.Drawing.Point(23, 1);
            this.tp_Ci.Name = "tp_Ci";
            this.tp_Ci.Size = new System.Drawing.Size(824, 596);
            this.tp_Ci.TabIndex = 7;
            this.tp_Ci.TabVisible = false;
            this.tp_Ci.Text = "美容资料";
            // 
            // ctrlMemberCareCard1
            // 
            this.ctrlMemberCareCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMemberCareCard1.Location = new System.Drawing.Point(0, 0);
            this.ctrlMemberCareCard1.Name = "ctrlMemberCareCard1";
            this.ctrlMemberCareCard1.Size = new System.Drawing.Size(824, 596);
            this.ctrlMemberCareCard1.TabIndex = 0;
            // 
            // tp_Cr
            // 
            this.tp_Cr.Controls.Add(this.btn_DeleteCc);
            this.tp_Cr.Controls.Add(this.gridEXCc);
            this.tp_Cr.Location = new System.Drawing.Point(23, 1);
            this.tp_Cr.Name = "tp_Cr";
            this.tp_Cr.Size = new System.Drawing.Size(824, 596);
            this.tp_Cr.TabIndex = 4;
            this.tp_Cr.Text = "项目记录";
            // 
            // gridEXCc
            // 
            this.gridEXCc.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXCc.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEXCc_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>顾客服务记录</Caption><CellLayoutMode>UseColumnSets</CellLayoutMode><ColumnHeaders>False</ColumnHeaders><ColumnSets Collection=\"true\"><ColumnSet0 ID=\"ColumnSet1\"><Key>ColumnSet1</Key><Caption>基本信息</Caption><Position>0</Position><ColumnWidth0>100</ColumnWidth0><ColumnWidth1>100</ColumnWidth1><EntriesCount>10</EntriesCount><ColIndex0>1</ColIndex0><Row0>1</Row0><Col0>0</Col0><RowSpan0>1</RowSpan0><ColSpan0>1</ColSpan0><ColIndex1>2</ColIndex1><Row1>1</Row1><Col1>1</Col1><RowSpan1>1</RowSpan1><ColSpan1>1</ColSpan1><ColIndex2>3</ColIndex2><Row2>2</Row2><Col2>0</Col2><RowSpan2>1</RowSpan2><ColSpan2>1</ColSpan2><ColIndex3>4</ColIndex3><Row3>2</Row3><Col3>1</Col3><RowSpan3>1</RowSpan3><ColSpan3>1</ColSpan3><ColIndex4>5</ColIndex4><Row4>3</Row4><Col4>0</Col4><RowSpan4>4</RowSpan4><ColSpan4>1</ColSpan4><ColIndex5>6</ColIndex5><Row5>3</Row5><Col5>1</Col5><RowSpan5>4</RowSpan5><ColSpan5>1</ColSpan5><ColIndex6>8</ColIndex6><Row6>7</Row6><Col6>0</Col6><RowSpan6>4</RowSpan6><ColSpan6>1</ColSpan6><ColIndex7>9</ColIndex7><Row7>7</Row7><Col7>1</Col7><RowSpan7>4</RowSpan7><ColSpan7>1</ColSpan7><ColIndex8>12</ColIndex8><Row8>0</Row8><Col8>0</Col8><RowSpan8>1</RowSpan8><ColSpan8>1</ColSpan8><ColIndex9>13</ColIndex9><Row9>0</Row9><Col9>1</Col9><RowSpan9>1</RowSpan9><ColSpan9>1</ColSpan9></ColumnSet0><ColumnSet1 ID=\"\"><Caption>图片对比</Caption><ColumnCount>6</ColumnCount><Position>1</Position><ColumnWidth0>100</ColumnWidth0><ColumnWidth1>100</ColumnWidth1><ColumnWidth2>100</ColumnWidth2><ColumnWidth3>100</ColumnWidth3><ColumnWidth4>100</ColumnWidth4><ColumnWidth5>100</ColumnWidth5><EntriesCount>2</EntriesCount><ColIndex0>10</ColIndex0><Row0>0</Row0><Col0>0</Col0><RowSpan0>11</RowSpan0><ColSpan0>3</ColSpan0><ColIndex1>11</ColIndex1><Row1>0</Row1><Col1>3</Col1><RowSpan1>11</RowSpan1><ColSpan1>3</ColSpan1></ColumnSet1></ColumnSets><Columns Collection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position></Column0><Column1 ID=\"顾客编号\"><Caption>顾客编号</Caption><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position>1</Position></Column1><Column2 ID=\"顾客姓名\"><Caption>顾客姓名</Caption><DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><Position>2</Position></Column2><Column3 ID=\"项目名称\"><Caption>项目名称</Caption><DataMember>项目名称</DataMember><Key>项目名称</Key><Position>3</Position></Column3><Column4 ID=\"美容师\"><Caption>美容师</Caption><DataMember>美容师</DataMember><Key>美容师</Key><Position>4</Position></Column4><Column5 ID=\"美容院护理程序\"><Caption>美容院护理程序</Caption><DataMember>美容院护理程序</DataMember><Key>美容院护理程序</Key><LineAlignment>Near</LineAlignment><MaxLines>7</MaxLines><Position>5</Position><WordWrap>True</WordWrap></Column5><Column6 ID=\"家居护理程序\"><Caption>家居护理程序</Caption><DataMember>家居护理程序</DataMember><Key>家居护理程序</Key><LineAlignment>Near</LineAlignment><MaxLines>7</MaxLines><Position>6</Position><WordWrap>True</WordWrap></Column6><Column7 ID=\"内调食品建议\"><Caption>内调食品建议</Caption><DataMember>内调食品建议</DataMember><Key>内调食品建议</Key><Position>7</Position></Column7><Column8 ID=\"美容前状态\"><Caption>美容前状态</Caption><DataMember>美容前状态</DataMember><Key>美容前状态</Key><LineAlignment>Near</LineAlignment><MaxLines>7</MaxLines><Position>8</Position><WordWrap>True</WordWrap></Column8><Column9 ID=\"美容后状态\"><Caption>美容后状态</Caption><DataMember>美容后状态</DataMember><Key>美容后状态</Key><LineAlignment>Near</LineAlignment><MaxLines>7</MaxLines><Position>9</Position><WordWrap>True</WordWrap></Column9><Column10 ID=\"美容前照片\"><AllowGroup>False</AllowGroup><AllowSort>False</AllowSort><Caption>美容前照片</Caption><ColumnType>BoundImage</ColumnType><DataMember>美容前照片</DataMember><EditType>NoEdit</EditType><Key>美容前照片</Key><Position>10</Position><Width>300</Width></Column10><Column11 ID=\"美容后照片\"><AllowGroup>False</AllowGroup><AllowSort>False</AllowSort><Caption>美容后照片</Caption><ColumnType>BoundImage</ColumnType><DataMember>美容后照片</DataMember><EditType>NoEdit</EditType><Key>美容后照片</Key><Position>11</Position><Width>300</Width></Column11><Column12 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key><Position>12</Position></Column12><Column13 ID=\"下次日期\"><Caption>下次日期</Caption><DataMember>下次日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>下次日期</Key><Position>13</Position></Column13></Columns><ColumnSetHeaders>True</ColumnSetHeaders><ColumnSetRowCount>11</ColumnSetRowCount><GroupCondition ID=\"\" /><Key>MemberCareSuggestion</Key></RootTable></GridEXLayoutData>";
            this.gridEXCc.DesignTimeLayout = gridEXCc_DesignTimeLayout;
            this.gridEXCc.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEXCc.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEXCc.GroupByBoxVisible = false;
            this.gridEXCc.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEXCc.Location = new System.Drawing.Point(0, 0);
            this.gridEXCc.Name = "gridEXCc";
            this.gridEXCc.Size = new System.Drawing.Size(824, 520);
            this.gridEXCc.TabIndex = 407;
            this.gridEXCc.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEXCc.TabStop = false;
            this.gridEXCc.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tp_Hi
            // 
            this.tp_Hi.Controls.Add(this.btn_DeleteWh);
            this.tp_Hi.Controls.Add(this.btn_BrowseWh);
            this.tp_Hi.Controls.Add(this.btn_DeleteDh);
            this.tp_Hi.Controls.Add(this.btn_BrowseDh);
            this.tp_Hi.Controls.Add(this.gridEXWh);
            this.tp_Hi.Controls.Add(this.gridEXDh);
            this.tp_Hi.Location = new System.Drawing.Point(23, 1);
            this.tp_Hi.Name = "tp_Hi";
            this.tp_Hi.Size = new System.Drawing.Size(824, 596);
            this.tp_Hi.TabIndex = 1;
            this.tp_Hi.TabVisible = false;
            this.tp_Hi.Text = "美发资料";
            // 
            // gridEXDh
            // 
            this.gridEXDh.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXDh.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需" +
                "要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEXDh_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>染发记录表</Caption><Columns Collection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Width>54</Width></Column0><Column1 ID=\"涂放员\"><Caption>涂放员</Caption><DataMember>涂放员</DataMember><Key>涂放员</Key><Position>1</Position><Width>65</Width></Column1><Column2 ID=\"接待员\"><Caption>接待员</Caption><DataMember>接待员</DataMember><Key>接待员</Key><Position>2</Position><Width>68</Width></Column2><Column3 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key><Position>3</Position><Width>88</Width></Column3><Column4 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>4</Position><Width>546</Width></Column4></Columns><GroupCondition ID=\"\" /><Key>DyeHairRecord</Key></RootTable></GridEXLayoutData>";
            this.gridEXDh.DesignTimeLayout = gridEXDh_DesignTimeLayout;
            this.gridEXDh.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEXDh.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEXDh.GroupByBoxVisible = false;
            this.gridEXDh.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEXDh.Location = new System.Drawing.Point(0, 248);
            this.gridEXDh.Name = "gridEXDh";
            this.gridEXDh.Size = new System.Drawing.Size(824, 280);
            this.gridEXDh.TabIndex = 406;
            this.gridEXDh.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEXDh.TabStop = false;
            this.gridEXDh.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tp_Cdr
            // 
            this.tp_Cdr.Controls.Add(this.uiGroupBox4);
            this.tp_Cdr.Location = new System.Drawing.Point(23, 1);
            this.tp_Cdr.Name = "tp_Cdr";
            this.tp_Cdr.Size = new System.Drawing.Size(824, 596);
            this.tp_Cdr.TabIndex = 5;
            this.tp_Cdr.Text = "消费卡";
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox4.Controls.Add(this.gridEXCdr);
            this.uiGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox4.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox4.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(824, 596);
            this.uiGroupBox4.TabIndex = 423;
            this.uiGroupBox4.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // gridEXCdr
            // 
            this.gridEXCdr.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXCdr.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需" +
                "要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEXCdr_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>顾客卡基本信息</Caption><Columns Collection=\"true\"><Column0 ID=\"卡号\"><Caption>卡号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>卡号</DataMember><Key>卡号</Key><Position>0</Position><Width>165</Width></Column0><Column1 ID=\"卡级\"><Caption>卡级</Caption><DataMember>卡级</DataMember><Key>卡级</Key><Position>1</Position></Column1><Column2 ID=\"金额\"><Caption>金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Position>2</Position><Width>49</Width></Column2><Column3 ID=\"余额\"><Caption>余额</Caption><DataMember>余额</DataMember><Key>余额</Key><Position>3</Position><Width>47</Width></Column3><Column4 ID=\"经办人\"><Caption>经办人</Caption><DataMember>经办人</DataMember><Key>经办人</Key><Position>4</Position><Width>57</Width></Column4><Column5 ID=\"办卡日期\"><Caption>办卡日期</Caption><DataMember>办卡日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>办卡日期</Key><Position>5</Position><Width>86</Width></Column5><Column6 ID=\"终止日期\"><Caption>终止日期</Caption><DataMember>终止日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>终止日期</Key><Position>6</Position><Width>87</Width></Column6><Column7 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>7</Position><Width>131</Width></Column7></Columns><GroupCondition ID=\"\" /><Key>ConsumptionCardInfor</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex></SortKey0></SortKeys></RootTable></GridEXLayoutData>";
            this.gridEXCdr.DesignTimeLayout = gridEXCdr_DesignTimeLayout;
            this.gridEXCdr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXCdr.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEXCdr.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEXCdr.GroupByBoxVisible = false;
            this.gridEXCdr.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEXCdr.Location = new System.Drawing.Point(0, 0);
            this.gridEXCdr.Name = "gridEXCdr";
            this.gridEXCdr.Size = new System.Drawing.Size(824, 596);
            this.gridEXCdr.TabIndex = 408;
            this.gridEXCdr.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEXCdr.TabStop = false;
            this.gridEXCdr.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridEXCdr.DoubleClick += new System.EventHandler(this.gridEXCdr_DoubleClick);
            // 
            // tp_Bill
            // 
            this.tp_Bill.Controls.Add(this.gridEX2);
            this.tp_Bill.Controls.Add(this.uiGroupBox2);
            this.tp_Bill.Location = new System.Drawing.Point(23, 1);
            this.tp_Bill.Name = "tp_Bill";
            this.tp_Bill.Size = new System.Drawing.Size(824, 596);
            this.tp_Bill.TabIndex = 9;
            this.tp_Bill.Text = "消费记录";
            // 
            // gridEX2
            // 
            this.gridEX2.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX2.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需" +
                "要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX2_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>ReceiptBill</Caption><ChildTables Collection=\"true\"><Table0 ID=\"Table2\"><Columns Collection=\"true\"><Column0 ID=\"项目名称\"><Caption>项目名称</Caption><DataMember>项目名称</DataMember><Key>项目名称</Key><Position>0</Position><Width>220</Width></Column0><Column1 ID=\"项目单价\"><Caption>单价</Caption><DataMember>项目单价</DataMember><Key>项目单价</Key><Position>1</Position><Width>49</Width></Column1><Column2 ID=\"项目次数\"><Caption>次数</Caption><DataMember>项目次数</DataMember><Key>项目次数</Key><Position>2</Position><Width>35</Width></Column2><Column3 ID=\"项目折扣\"><Caption>折扣</Caption><DataMember>项目折扣</DataMember><Key>项目折扣</Key><Position>3</Position><Width>43</Width></Column3><Column4 ID=\"其他支付\"><Caption>其他支付</Caption><DataMember>其他支付</DataMember><Key>其他支付</Key><Position>4</Position><Width>59</Width></Column4><Column5 ID=\"其他金额\"><Caption>其他金额</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>5</Position><Width>61</Width></Column5><Column6 ID=\"项目金额\"><Caption>金额</Caption><DataMember>项目金额</DataMember><Key>项目金额</Key><Position>6</Position><Width>57</Width></Column6><Column7 ID=\"服务师\"><Caption>服务师</Caption><DataMember>服务师</DataMember><Key>服务师</Key><Position>7</Position><Width>52</Width></Column7><Column8 ID=\"服务师点客\"><Caption>点</Caption><DataMember>服务师点客</DataMember><Key>服务师点客</Key><Position>8</Position><Width>23</Width></Column8><Column9 ID=\"助理\"><Caption>助理</Caption><DataMember>助理</DataMember><Key>助理</Key><Position>9</Position><Width>44</Width></Column9><Column10 ID=\"助理点客\"><Caption>点</Caption><DataMember>助理点客</DataMember><Key>助理点客</Key><Position>10</Position><Width>24</Width></Column10><Column11 ID=\"第二助理\"><Caption>二助</Caption><DataMember>第二助理</DataMember><Key>第二助理</Key><Position>11</Position><Width>42</Width></Column11><Column12 ID=\"第二助理点客\"><Caption>点</Caption><DataMember>第二助理点客</DataMember><Key>第二助理点客</Key><Position>12</Position><Width>24</Width></Column12><Column13 ID=\"第三助理\"><Caption>三助</Caption><DataMember>第三助理</DataMember><Key>第三助理</Key><Position>13</Position><Width>49</Width></Column13><Column14 ID=\"第三助理点客\"><Caption>点</Caption><DataMember>第三助理点客</DataMember><Key>第三助理点客</Key><Position>14</Position><Width>24</Width></Column14><Column15 ID=\"第四助理\"><Caption>四助</Caption><DataMember>第四助理</DataMember><Key>第四助理</Key><Position>15</Position><Width>47</Width></Column15><Column16 ID=\"第四助理点客\"><Caption>点</Caption><DataMember>第四助理点客</DataMember><Key>第四助理点客</Key><Position>16</Position><Width>26</Width></Column16></Columns><DataMember>ItemDetail</DataMember><GroupCondition ID=\"\" /><Key>Table2</Key><TotalRow>False</TotalRow></Table0><Table1 ID=\"Table1\"><Columns Collection=\"true\"><Column0 ID=\"产品名称\"><Caption>产品名称</Caption><DataMember>产品名称</DataMember><Key>产品名称</Key><Position>0</Position><Width>221</Width></Column0><Column1 ID=\"产品单价\"><Caption>单价</Caption><DataMember>产品单价</DataMember><Key>产品单价</Key><Position>1</Position><Width>50</Width></Column1><Column2 ID=\"产品数量\"><Caption>数量</Caption><DataMember>产品数量</DataMember><Key>产品数量</Key><Position>2</Position><Width>35</Width></Column2><Column3 ID=\"产品折扣\"><Caption>折扣</Caption><DataMember>产品折扣</DataMember><Key>产品折扣</Key><Position>3</Position><Width>44</Width></Column3><Column4 ID=\"其他支付\"><Caption>其他支付</Caption><DataMember>其他支付</DataMember><Key>其他支付</Key><Position>4</Position><Width>58</Width></Column4><Column5 ID=\"其他金额\"><Caption>其他金额</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>5</Position><Width>63</Width></Column5><Column6 ID=\"产品金额\"><Caption>金额</Caption><DataMember>产品金额</DataMember><Key>产品金额</Key><Position>6</Position><Width>56</Width></Column6><Column7 ID=\"销售员1\"><Caption>销售员1</Caption><DataMember>销售员1</DataMember><Key>销售员1</Key><Position>7</Position><Width>55</Width></Column7><Column8 ID=\"销售员2\"><Caption>销售员2</Caption><DataMember>销售员2</DataMember><Key>销售员2</Key><Position>8</Position><Width>53</Width></Column8><Column9 ID=\"销售员3\"><Caption>销售员3</Caption><DataMember>销售员3</DataMember><Key>销售员3</Key><Position>9</Position><Width>56</Width></Column9><Column10 ID=\"销售员4\"><Caption>销售员4</Caption><DataMember>销售员4</DataMember><Key>销售员4</Key><Position>10</Position><Width>54</Width></Column10><Column11 ID=\"仓库\"><Caption>仓库</Caption><DataMember>仓库</DataMember><Key>仓库</Key><Position>11</Position></Column11></Columns><DataMember>ProductDetail</DataMember><GroupCondition ID=\"\" /><Key>Table1</Key><TotalRow>False</TotalRow></Table1></ChildTables><Columns Collection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Width>131</Width></Column0><Column1 ID=\"顾客姓名\"><Caption>顾客姓名</Caption><DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><Position>1</Position><Width>60</Width></Column1><Column2 ID=\"总金额\"><Caption>总金额</Caption><DataMember>总金额</DataMember><Key>总金额</Key><Position>2</Position><Width>48</Width><TotalFormatString>f</TotalFormatString></Column2><Column3 ID=\"总数量\"><AggregateFunction>Sum</AggregateFunction><Caption>数</Caption><DataMember>总数量</DataMember><Key>总数量</Key><Position>3</Position><Width>22</Width><TotalFormatString>f</TotalFormatString></Column3><Column4 ID=\"折扣率\"><Caption>折扣率</Caption><DataMember>折扣率</DataMember><Key>折扣率</Key><Position>4</Position><Visible>False</Visible><Width>49</Width></Column4><Column5 ID=\"免单\"><AggregateFunction>Sum</AggregateFunction><Caption>免单</Caption><DataMember>免单</DataMember><Key>免单</Key><Position>5</Position><Width>37</Width><TotalFormatString>f</TotalFormatString></Column5><Column6 ID=\"应收金额\"><Caption>金额</Caption><DataMember>应收金额</DataMember><Key>应收金额</Key><Position>6</Position><Width>39</Width><TotalFormatString>f</TotalFormatString></Column6><Column7 ID=\"现金\"><AggregateFunction>Sum</AggregateFunction><Caption>现金</Caption><DataMember>现金</DataMember><Key>现金</Key><Position>7</Position><Width>39</Width><TotalFormatString>f</TotalFormatString></Column7><Column8 ID=\"会员卡\"><AggregateFunction>Sum</AggregateFunction><Caption>会员卡</Caption><DataMember>会员卡</DataMember><Key>会员卡</Key><Position>8</Position><Width>48</Width><TotalFormatString>f</TotalFormatString></Column8><Column9 ID=\"银行卡\"><AggregateFunction>Sum</AggregateFunction><Caption>银行卡</Caption><DataMember>银行卡</DataMember><Key>银行卡</Key><Position>9</Position><Width>46</Width><TotalFormatString>f</TotalFormatString></Column9><Column10 ID=\"欠款\"><AggregateFunction>Sum</AggregateFunction><Caption>欠款</Caption><DataMember>欠款</DataMember><Key>欠款</Key><Position>10</Position><Width>36</Width><TotalFormatString>f</TotalFormatString></Column10><Column11 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>f</FormatString><Key>日期</Key><Position>11</Position><Width>106</Width></Column11><Column12 ID=\"卡号\"><Caption>卡号</Caption><DataMember>卡号</DataMember><Key>卡号</Key><Position>12</Position><Width>84</Width></Column12><Column13 ID=\"状态\"><Caption>状态</Caption><DataMember>状态</DataMember><Key>状态</Key><Position>13</Position><Width>51</Width></Column13><Column14 ID=\"操作员\"><Caption>操作员</Caption><DataMember>操作员</DataMember><Key>操作员</Key><Position>14</Position><Width>48</Width></Column14><Column15 ID=\"性别\"><Caption>性别</Caption><DataMember>性别</DataMember><Key>性别</Key><Position>15</Position><Width>36</Width></Column15><Column16 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>16</Position></Column16><Column17 ID=\"顾客编号\"><Caption>顾客编号</Caption><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position>17</Position><Width>61</Width></Column17></Columns><GroupCondition ID=\"\" /><Key>ReceiptBill</Key><TotalRow>True</TotalRow><TotalRowFormatStyle><BackColor>192, 255, 192</BackColor><ForeColor>Red</ForeColor></TotalRowFormatStyle></RootTable></GridEXLayoutData>";
            this.gridEX2.DesignTimeLayout = gridEX2_DesignTimeLayout;
            this.gridEX2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX2.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX2.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX2.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(232)))), ((int)(((byte)(215)))));
            this.gridEX2.HeaderFormatStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridEX2.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX2.Hierarchical = true;
            this.gridEX2.Location = new System.Drawing.Point(0, 40);
            this.gridEX2.Name = "gridEX2";
            this.gridEX2.Size = new System.Drawing.Size(824, 556);
            this.gridEX2.TabIndex = 410;
            this.gridEX2.TabStop = false;
            this.gridEX2.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.dt_BillFrom);
            this.uiGroupBox2.Controls.Add(this.chb_BillData);
            this.uiGroupBox2.Controls.Add(this.dt_BillTo);
            this.uiGroupBox2.Controls.Add(this.label2);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(824, 40);
            this.uiGroupBox2.TabIndex = 421;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // dt_BillFrom
            // 
            this.dt_BillFrom.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_BillFrom.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_BillFrom.DropDownCalendar.Name = "";
            this.dt_BillFrom.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_BillFrom.DropDownCalendar.TabIndex = 0;
            this.dt_BillFrom.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_BillFrom.Location = new System.Drawing.Point(96, 16);
            this.dt_BillFrom.Name = "dt_BillFrom";
            this.dt_BillFrom.Size = new System.Drawing.Size(112, 21);
            this.dt_BillFrom.TabIndex = 407;
            this.dt_BillFrom.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_BillFrom.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // chb_BillData
            // 
            this.chb_BillData.BackColor = System.Drawing.Color.Transparent;
            this.chb_BillData.Checked = true;
            this.chb_BillData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_BillData.Location = new System.Drawing.Point(24, 16);
            this.chb_BillData.Name = "chb_BillData";
            this.chb_BillData.Size = new System.Drawing.Size(80, 23);
            this.chb_BillData.TabIndex = 406;
            this.chb_BillData.Text = "日期从：";
            this.chb_BillData.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chb_BillData.CheckedChanged += new System.EventHandler(this.chb_BillData_CheckedChanged);
            // 
            // dt_BillTo
            // 
            this.dt_BillTo.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_BillTo.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_BillTo.DropDownCalendar.Name = "";
            this.dt_BillTo.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_BillTo.DropDownCalendar.TabIndex = 0;
            this.dt_BillTo.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_BillTo.Location = new System.Drawing.Point(240, 16);
            this.dt_BillTo.Name = "dt_BillTo";
            this.dt_BillTo.Size = new System.Drawing.Size(112, 21);
            this.dt_BillTo.TabIndex = 408;
            this.dt_BillTo.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_BillTo.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(200, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 24);
            this.label2.TabIndex = 409;
            this.label2.Text = "到：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gridEXHs
            // 
            this.gridEXHs.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXHs.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需" +
                "要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEXHs_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>MemberHealthSuggestion</Caption><Columns Collection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Width>49</Width></Column0><Column1 ID=\"项目名称\"><Caption>项目名称</Caption><DataMember>项目名称</DataMember><Key>项目名称</Key><Position>1</Position><Width>161</Width></Column1><Column2 ID=\"保健师\"><Caption>保健师</Caption><DataMember>保健师</DataMember><Key>保健师</Key><Position>2</Position><Width>58</Width></Column2><Column3 ID=\"保健操作过程\"><Caption>保健操作过程</Caption><DataMember>保健操作过程</DataMember><Key>保健操作过程</Key><Position>3</Position><Width>113</Width></Column3><Column4 ID=\"家居保健程序\"><Caption>家居保健程序</Caption><DataMember>家居保健程序</DataMember><Key>家居保健程序</Key><Position>4</Position><Width>161</Width></Column4><Column5 ID=\"保健食品建议\"><Caption>保健食品建议</Caption><DataMember>保健食品建议</DataMember><Key>保健食品建议</Key><Position>5</Position><Width>180</Width></Column5><Column6 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key><Position>6</Position></Column6></Columns><GroupCondition ID=\"\" /><Key>MemberHealthSuggestion</Key></RootTable></GridEXLayoutData>";
            this.gridEXHs.DesignTimeLayout = gridEXHs_DesignTimeLayout;
            this.gridEXHs.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEXHs.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEXHs.GroupByBoxVisible = false;
            this.gridEXHs.Location = new System.Drawing.Point(0, 0);
            this.gridEXHs.Name = "gridEXHs";
            this.gridEXHs.Size = new System.Drawing.Size(824, 336);
            this.gridEXHs.TabIndex = 406;
            this.gridEXHs.TabStop = false;
            this.gridEXHs.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnSelectAll);
            this.uiGroupBox1.Controls.Add(this.btnExport);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 598);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(848, 40);
            this.uiGroupBox1.TabIndex = 420;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectAll.Image")));
            this.btnSelectAll.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSelectAll.Location = new System.Drawing.Point(120, 8);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.ShowFocusRectangle = false;
            this.btnSelectAll.Size = new System.Drawing.Size(88, 26);
            this.btnSelectAll.TabIndex = 448;
            this.btnSelectAll.Text = "全 选";
            this.btnSelectAll.Visible = false;
            this.btnSelectAll.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnExport
            // 
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExport.Location = new System.Drawing.Point(272, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.ShowFocusRectangle = false;
            this.btnExport.Size = new System.Drawing.Size(88, 26);
            this.btnExport.TabIndex = 446;
            this.btnExport.Text = "导 出";
            this.btnExport.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(456, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 26);
            this.btnExit.TabIndex = 171;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // fmMemberAllInforBrowse
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(848, 638);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmMemberAllInforBrowse";
            this.Text = "fmMemberAllInforBrowse";
            this.Load += new System.EventHandler(this.fmMemberAllInforBrowse_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXWh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tp_Find.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox5)).EndInit();
            this.uiGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.tp_Br.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXBr)).EndInit();
            this.tp_Ci.ResumeLayout(false);
            this.tp_Cr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXCc)).EndInit();
            this.tp_Hi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXDh)).EndInit();
            this.tp_Cdr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).EndInit();
            this.uiGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXCdr)).EndInit();
            this.tp_Bill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXHs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		
		/// <summary>
		/// Calls ml.userOut with the same title text that Load passes to ml.userEnter, then closes
		/// the form.
		/// </summary>
		private void btn_Close_Click(object sender, System.EventArgs e)
        {
            ml.userOut(csBasicConfig.fmMemberAllInforBrowse_Text);
			this.Close();
		}

        //转义SQL字符串中的单引号
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so a value stays inside its quoted SQL literal; for
            // example O'Neil becomes O''Neil. A null input returns null, and concatenating null
            // into a string adds nothing.
            return value == null ? null : value.Replace("'", "''");
        }

        //灌入顾客相关信息表
        private void fillBill()
        { 
			// Builds a three-table DataSet of bills, item lines and product lines and binds it to
			// the hierarchical gridEX2. All three queries use the same date window and customer
			// filter, so every detail row's bill is also present in the parent table.
			string strSelect = null;
            string sTime = "00:00:00", eTime;
            // A fresh DataSet on each call is needed. Adding the relations named ItemDetail and
            // ProductDetail a second time to the same set would throw.
            tmpDataSet = new DataSet();

            // The window runs from the start of the From day to the last second of the To day. A
            // From value on day D becomes "D 00:00:00", in yyyy-MM-dd form, and the To value gets
            // 23:59:59.
            sTime = dt_BillFrom.Value.ToString("yyyy-MM-dd") + " " + sTime;
            eTime = "23:59:59";
            eTime = dt_BillTo.Value.ToString("yyyy-MM-dd") + " " + eTime;

			strSelect = " SELECT * FROM ReceiptBill WHERE 1 = 1";
            
            //发生日期
            if (chb_BillData.Checked)
            {
                // The # signs delimit date literals in the Access SQL dialect used with OleDb
                // here.
                strSelect += " and 日期 >= #";
                strSelect = strSelect + sTime + "# and 日期 <= #";
                strSelect = strSelect + eTime + "#";
            }
            //指定会员卡
            if (strMemberNumber != null)
                strSelect = strSelect + " And  顾客编号= '" + EscapeSql(strMemberNumber) + "'";

            // The table name must be set before the relations below look tables up by name.
            DataTable tmpTable = dBo.ExecSQLQuery(strSelect);
            tmpTable.TableName = "ReceiptBill";
            tmpDataSet.Tables.Add(tmpTable);

            strSelect = " SELECT * FROM ItemReceiptDetail INNER JOIN ReceiptBill ON ItemReceiptDetail.单据号 = ReceiptBill.编号 WHERE 1 = 1";
            //发生日期
            if (chb_BillData.Checked)
            {
                strSelect += " and ReceiptBill.日期 >= #";
                strSelect = strSelect + sTime + "# and ReceiptBill.日期 <= #";
                strSelect = strSelect + eTime + "#";
            }
            //指定会员卡
            if (strMemberNumber != null)
                strSelect = strSelect + " And  ReceiptBill.顾客编号= '" + EscapeSql(strMemberNumber) + "'";

            tmpTable = dBo.ExecSQLQuery(strSelect);
            tmpTable.TableName = "ItemReceiptDetail";
            tmpDataSet.Tables.Add(tmpTable);

			strSelect = " SELECT * FROM ProductReceiptDetail INNER JOIN ReceiptBill ON ProductReceiptDetail.单据号 = ReceiptBill.编号 WHERE 1 = 1";
            //发生日期
            if (chb_BillData.Checked)
            {
                strSelect += " and ReceiptBill.日期 >= #";
                strSelect = strSelect + sTime + "# and ReceiptBill.日期 <= #";
                strSelect = strSelect + eTime + "#";
            }
            //指定会员卡
            if (strMemberNumber != null)
                strSelect = strSelect + " And  ReceiptBill.顾客编号= '" + EscapeSql(strMemberNumber) + "'";

            tmpTable = dBo.ExecSQLQuery(strSelect);
            tmpTable.TableName = "ProductReceiptDetail";
            tmpDataSet.Tables.Add(tmpTable);

            // Both relations use the bill's 编号 as parent key and each detail's 单据号 as child key.
            // By default the DataRelation constructor also adds a unique constraint on 编号 and
            // foreign keys on the children, so a detail row without its bill would make
            // Relations.Add throw.
            DataColumn parentColumn = tmpDataSet.Tables["ReceiptBill"].Columns["编号"];
            DataColumn childColumnItem = tmpDataSet.Tables["ItemReceiptDetail"].Columns["单据号"];
            DataColumn childColumnProduct = tmpDataSet.Tables["ProductReceiptDetail"].Columns["单据号"];
            
            DataRelation relationItem = new DataRelation("ItemDetail", parentColumn, childColumnItem);
            DataRelation relationProduct = new DataRelation("ProductDetail", parentColumn, childColumnProduct);

            tmpDataSet.Relations.Add(relationItem);
            tmpDataSet.Relations.Add(relationProduct);

            // Binding to the set with member ReceiptBill lets the grid follow the two relations
            // into its child tables.
            gridEX2.SetDataBinding(tmpDataSet, "ReceiptBill");
        }
        //灌入预约相关信息
        private void fillBr()
        {
            // Loads the bookings of the current customer and resets the grid's binding manager. On
            // an empty result the manager's Position stays -1, and the delete handler tests for
            // that.
            string strSelect = "SELECT * FROM MemberBooking WHERE 顾客编号 = '";
            strSelect += EscapeSql(this.strMemberNumber);
            strSelect += "'";
            this.myDataTableBr = this.dBo.ExecSQLQuery(strSelect);
            this.gridEXBr.DataSource = this.myDataTableBr;
            this.myBindBr = this.BindingContext[this.myDataTableBr];
            this.myBindBr.Position = 0;
        }
        /// <summary>
        /// Deletion needs the character at index 47 of csBasicConfig.strUserPower to be "1", so
        /// that string must hold at least 48 characters, and it needs a current row. A MyMessageBox
        /// result of 1 confirms. The key is put into the SQL unquoted, so 编号 is compared as a
        /// number. The table is then reloaded so the grid and manager match the database.
        /// </summary>
        private void btn_DeleteBr_Click(object sender, System.EventArgs e)
        {
            if ((csBasicConfig.strUserPower.Substring(47, 1) == "1") && (this.myBindBr.Position >= 0))
            {
                MyMessageBox mmb = new MyMessageBox("删除记录", "是否删除，是选确定，否选取消？", 1);
                mmb.ShowDialog();
                if (mmb.result == 1)
                {
                    string strDelete = " DELETE  FROM MemberBooking WHERE 编号 =";
                    strDelete += this.myDataTableBr.Rows[this.myBindBr.Position]["编号"].ToString();
                    this.dBo.ExecSQLNonQuery(strDelete);
                    this.fillBr();
                }
            }
        }
        //灌入顾客相关信息（美容部分）
        private void fillCi()
        {

            // Passes only the first matching row to the care card control. With no rows the
            // control keeps whatever it showed before.
            string select = "SELECT * FROM MemberCareInfor WHERE 顾客编号 = '";
            select += EscapeSql(this.strMemberNumber) + "'";
            this.myDataSetCi = dBo.ExecSQLQuery(select);
            if (this.myDataSetCi.Rows.Count > 0)
                this.ctrlMemberCareCard1.drData = this.myDataSetCi.Rows[0];

        }

        private void btn_ModifyCi_Click(object sender, System.EventArgs e)
        {
            Form fm = new fmMemberCareInfor(strMemberNumber);
            fm.ShowDialog(this);
            this.Close();
        }
        //灌入顾客相关信息（美容部分）
        private void fillCr()
        {

            // Same pattern as fillBr: query by customer, bind gridEXCc, then refresh myBindCc for
            // the delete handler.
            string select = "SELECT * FROM MemberCareSuggestion WHERE 顾客编号 = '";
            select += EscapeSql(this.strMemberNumber) + "'";
            this.myDataSetCc = dBo.ExecSQLQuery(select);
            this.gridEXCc.DataSource = this.myDataSetCc;
            this.myBindCc = this.BindingContext[this.myDataSetCc];
            this.myBindCc.Position = 0;
        }

        //删除美容记录
        private void btn_DeleteCareInfor_Click(object sender, System.EventArgs e)
        {
            // Same permission check, confirmation and delete-then-reload sequence as the booking
            // delete, applied to care records.
            if ((csBasicConfig.strUserPower.Substring(47, 1) == "1") && (this.myBindCc.Position >= 0))
            {
                MyMessageBox mmb = new MyMessageBox("删除记录", "是否删除，是选确定，否选取消？",1);
                mmb.ShowDialog();
                if (mmb.result == 1)
                {
                    string strDelete = " DELETE  FROM MemberCareSuggestion WHERE 编号 =";
                    strDelete += this.myDataSetCc.Rows[this.myBindCc.Position]["编号"].ToString();
                    this.dBo.ExecSQLNonQuery(strDelete);
                    this.fillCr();
                }
            }
        }
        //灌入顾客相关信息（美发部分）
        private void fillHi()
        {

            // Fills both hair grids, one after the other. The explicit column lists give the grid
            // layouts their keys, plus 顾客编号 and 顾客姓名.
            string select = "SELECT 编号, 顾客编号, 顾客姓名, 卷发员, 中和员, 接待员, 日期, 备注 FROM WarmHairRecord WHERE 顾客编号 = '";
            select += EscapeSql(this.strMemberNumber) + "'";
            this.myDataSetWh = dBo.ExecSQLQuery(select);
            this.gridEXWh.DataSource = this.myDataSetWh;
            this.myBindWh = this.BindingContext[this.myDataSetWh];
            this.myBindWh.Position = 0;

            select = "SELECT 编号, 顾客编号, 顾客姓名, 涂放员, 接待员, 日期, 备注 FROM DyeHairRecord WHERE 顾客编号 = '";
            select += EscapeSql(this.strMemberNumber) + "'";
            this.myDataSetDh = dBo.ExecSQLQuery(select);
            this.gridEXDh.DataSource = this.myDataSetDh;
            this.myBindDh = this.BindingContext[this.myDataSetDh];
            this.myBindDh.Position = 0;

        }

        /// <summary>
        /// Hands the selected record's 编号, as text, to mainForm to open that record. Nothing
        /// happens when the grid is empty.
        /// </summary>
        private void btn_BrowseWareHair_Click(object sender, System.EventArgs e)
        {
            if (this.myBindWh.Position > -1)
                mainForm.openMemberWarmHairRecord(this.myDataSetWh.Rows[this.myBindWh.Position]["编号"].ToString());
        }

        /// <summary>
        /// Deletes the selected perm record after the permission check and confirmation. fillHi
        /// then reloads both hair grids and rebinds both managers.
        /// </summary>
        private void btn_DeleteWarmHair_Click(object sender, System.EventArgs e)
        {
            if ((csBasicConfig.strUserPower.Substring(47, 1) == "1") && (this.myBindWh.Position >= 0))
            {
                MyMessageBox mmb = new MyMessageBox("删除记录", "是否删除，是选确定，否选取消？",1);
                mmb.ShowDialog();
                if (mmb.result == 1)
                {
                    string strDelete = " DELETE  FROM WarmHairRecord WHERE 编号 =";
                    strDelete += this.myDataSetWh.Rows[this.myBindWh.Position]["编号"].ToString();
                    this.dBo.ExecSQLNonQuery(strDelete);
                    this.fillHi();
                }
            }
        }

        /// <summary>
        /// Same as the perm browse button, but for the dye grid and its manager.
        /// </summary>
        private void btn_BrowseDyeHair_Click(object sender, System.EventArgs e)
        {
            if (this.myBindDh.Position > -1)
                mainForm.openMemberDyeHairRecord(this.myDataSetDh.Rows[this.myBindDh.Position]["编号"].ToString());
        }

        /// <summary>
        /// Same as the perm delete, against DyeHairRecord. The reload again refreshes both hair
        /// grids.
        /// </summary>
        private void btn_DeleteDyeHair_Click(object sender, System.EventArgs e)
        {
            if ((csBasicConfig.strUserPower.Substring(47, 1) == "1") && (this.myBindDh.Position >= 0))
            {
                MyMessageBox mmb = new MyMessageBox("删除记录", "是否删除，是选确定，否选取消？",1);
                mmb.ShowDialog();
                if (mmb.result == 1)
                {
                    string strDelete = " DELETE  FROM DyeHairRecord WHERE 编号 =";
                    strDelete += this.myDataSetDh.Rows[this.myBindDh.Position]["编号"].ToString();
                    this.dBo.ExecSQLNonQuery(strDelete);
                    this.fillHi();
                }
            }
        }
        
        //灌入消费卡信息
        private void fillCdr()
        {
            // Loads the customer's consumption cards. myBindCdr is what the double-click handler
            // uses to pick a card.
            string strSelect = "SELECT * FROM ConsumptionCardInfor WHERE 顾客编号 = '";
            strSelect += EscapeSql(this.strMemberNumber);
            strSelect += "'";
            this.myDataSetCdr = this.dBo.ExecSQLQuery(strSelect);
            this.gridEXCdr.DataSource = this.myDataSetCdr;
            this.myBindCdr = this.BindingContext[this.myDataSetCdr];
            this.myBindCdr.Position = 0;
        }

        /// <summary>
        /// Sets the default filter windows relative to now: account opening over the last year,
        /// birthdays from today to three days ahead, and bills over the last month. It also fills
        /// the two class drop-downs.
        /// </summary>
        private void fmMemberAllInforBrowse_Load(object sender, System.EventArgs e)
        {
            this.Text = csBasicConfig.fmMemberAllInforBrowse_Text;
            ml.userEnter(csBasicConfig.fmMemberAllInforBrowse_Text);
            dt_From.Value = DateTime.Now.AddYears(-1);
            dt_To.Value = DateTime.Now;
            dt_BirthFrom.Value = DateTime.Now;
            dt_BirthTo.Value = DateTime.Now.AddDays(3);
            dt_BillFrom.Value = DateTime.Now.AddMonths(-1);
            dt_BillTo.Value = DateTime.Now;
            this.mcc_CardClass.DataSource = csBasicConfig.dtCardClass;
            this.mcc_MemberClass.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='顾客级别'");

        }

		/// <summary>
		/// Composes one SQL string from the checked options in a fixed order. The card-number
		/// option replaces the base query, and the card-holder and no-card options later replace
		/// the whole string, dropping any number, name or phone criteria added before them. The
		/// points, opening date, card class, customer class and birthday criteria are appended
		/// afterward and always survive. For example, with card holders checked and points over
		/// 100, the query is the card-holder subquery followed by " AND 积分 &gt;100".
		/// </summary>
		private void btn_Find_Click(object sender, System.EventArgs e)
        {
			// Starting from null is harmless, because += with a null string gives just the
			// appended text.
			string strSelect = null;
           
            // WHERE 1 = 1 lets every later criterion start with AND, whichever ones are chosen.
            strSelect += " SELECT * FROM MemberInfor WHERE 1 = 1 ";
            //持刷号卡
            if (this.chb_CardNumber.Checked)
            {
                strSelect = "SELECT MemberInfor.* FROM ConsumptionCardInfor Inner Join MemberInfor On ConsumptionCardInfor.顾客编号 = MemberInfor.顾客编号 WHERE 卡号 = '";
                strSelect += EscapeSql(this.tb_CardNumber.Text) + "'";
            }
            //顾客编号
            if (this.chb_Number.Checked)
            {
				strSelect += " and 顾客编号 like '%";
				strSelect = strSelect + EscapeSql(this.tb_Number.Text) + "%'";
			}
            //姓名
            if (this.chb_Name.Checked)
            {
				strSelect += " and 顾客姓名 like '%";
				strSelect = strSelect + EscapeSql(this.tb_Name.Text) + "%'";
			}
            //手机号码
            if (this.chb_PhoneNumber.Checked)
                strSelect = strSelect + "  and 手机号码 like '%" + EscapeSql(this.tb_PhoneNumber.Text) + "%'";

            //有无会员卡
            if (this.chb_Card.Checked)
                strSelect = " SELECT MemberInfor.* FROM MemberInfor WHERE MemberInfor.顾客编号 In(select ConsumptionCardInfor.顾客编号 from ConsumptionCardInfor)";
            if (this.chb_NoCard.Checked)
                strSelect = " SELECT MemberInfor.* FROM MemberInfor WHERE MemberInfor.顾客编号 Not In(select ConsumptionCardInfor.顾客编号 from ConsumptionCardInfor)";
            //积分大于
            if (this.uicb_AllPoint.Checked)
                strSelect += " AND 积分 >" + this.tb_AllPoint.Text;

            //发生日期
            if (this.chb_Date.Checked)
            {
				strSelect += " and 开户日期 >= #";
                // Both bounds are whole days with no time part, taken from the date controls'
                // text.
                strSelect += Convert.ToDateTime(this.dt_From.Text).Date.ToString("yyyy-MM-dd") + "# and 开户日期 <= #";
				strSelect += Convert.ToDateTime(this.dt_To.Text).Date.ToString("yyyy-MM-dd") + "#";
			}
            //卡级
            if (this.chb_CardClass.Checked)
            {
                strSelect += " AND MemberInfor.顾客编号 In(select ConsumptionCardInfor.顾客编号 from ConsumptionCardInfor where 卡级 ='";
                strSelect += EscapeSql(this.mcc_CardClass.Text) + "')";
            }
            //会员级别
            if (this.cb_MemberClass.Checked) 
            {
                strSelect += " AND 顾客级别 ='";
                strSelect += EscapeSql(this.mcc_MemberClass.Text) + "'";
            }

            //生日
            if (this.cb_Birth.Checked) 
            {
                // DATEADD with the year difference moves each birthday into the current year.
                // Someone born N years ago gets N years added and lands on the same month and day
                // this year. That shifted date is then compared with the two picker values,
                // written as short-date text.
                strSelect += " AND DATEADD('yyyy',DATEDIFF('yyyy', 生日, Date()),生日) between  '";
                strSelect += this.dt_BirthFrom.Value.ToShortDateString() + "' and '";
                strSelect += this.dt_BirthTo.Value.ToShortDateString() + "'";
            }

            
			// Binds the result, resets its manager and records the row count for the mouse-up
			// guard.
			this.myDataTable = this.dBo.ExecSQLQuery(strSelect);
			this.gridEX1.DataSource = myDataTable;
			this.myBind = this.BindingContext[myDataTable];
			this.myBind.Position = 0;
            this.iCount = this.myDataTable.Rows.Count; 
		}
        //卡号
        private void chb_CardNumber_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each option handler follows this pattern: the input is enabled and focused only
            // while its option is checked, and btn_Find reads an input only when its option is
            // checked.
            if (this.chb_CardNumber.Checked)
            {
                this.tb_CardNumber.Enabled = true;
                this.tb_CardNumber.Focus();
            }
            else this.tb_CardNumber.Enabled = false;

        }
        //编号
        private void chb_Number_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chb_Number.Checked)
            {
                this.tb_Number.Enabled = true;
                this.tb_Number.Focus();
            }
            else this.tb_Number.Enabled = false;

        }
        //姓名
        private void chb_Name_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chb_Name.Checked)
            {
                this.tb_Name.Enabled = true;
                this.tb_Name.Focus();
            }
            else this.tb_Name.Enabled = false;
        }
        // 顾客信息表点击鼠标事件，用于消费记录显示
        private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            // Takes the customer number from the current row of the search result. The
            // per-customer tabs load that customer the next time one is selected.
            if(iCount>0)
                strMemberNumber = this.myDataTable.Rows[this.myBind.Position]["顾客编号"].ToString();
            
            
        }

        /// <summary>
        /// Reloads the newly selected page every time, so each tab reflects the current
        /// strMemberNumber. Selecting the search page triggers no query.
        /// </summary>
        private void tabControl1_SelectedTabChanged(object sender, Janus.Windows.UI.Tab.TabEventArgs e)
        {
            if (this.tabControl1.SelectedTab == this.tp_Br)
                fillBr();
            if (this.tabControl1.SelectedTab == this.tp_Ci)
                fillCi();
            if (this.tabControl1.SelectedTab == this.tp_Cr)
                fillCr();
            if (this.tabControl1.SelectedTab == this.tp_Cdr)
                fillCdr();
            if (this.tabControl1.SelectedTab == this.tp_Hi)
                fillHi();
            if (this.tabControl1.SelectedTab == this.tp_Bill)
                fillBill();
        }
        //日期
        private void chb_BillData_CheckedChanged(object sender, System.EventArgs e)
        {
            // Toggling the date check reruns the bill query at once. Changing only the dates shows
            // no new bills until the check is toggled or the tab is selected again.
            fillBill();
        }

        #region 【导出灌入表】
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            // Export needs the character at index 16 of strUserPower to be "1". Only the last
            // search result, myDataTable, is passed to ml.Export, together with the default name
            // and the chosen path.
            if (csBasicConfig.strUserPower.Substring(16, 1) == "1")
            {
                string filename = "顾客资料";
                SaveFileDialog dg = new SaveFileDialog();
                dg.Title = "请输入要导出的文件名称，然后单击保存";
                dg.FileName = filename;
                dg.Filter = "Excel工作表(xls)|*.xls";
                dg.RestoreDirectory = true;
                if (dg.ShowDialog() == DialogResult.OK)
                {
                    ml.Export(myDataTable, filename, dg.FileName);
                    MyMessageBox ms = new MyMessageBox("数据已导出！");
                    ms.ShowDialog();
                }
            }
            else 
            {
                MyMessageBox ms = new MyMessageBox("没有导出权限！");
                ms.ShowDialog();
            }
        }
        #endregion

        //群发短信
        private void btnSend_Click(object sender, System.EventArgs e)
        {
            // Walks the selected search rows and keeps those whose mobile number
            // ml.CheckPhoneNumber accepts with 1, building ";"-separated number and name lists in
            // matching order. Every 500 accepted numbers are sent to mainForm as one batch, and
            // the lists restart. For example, 1203 accepted numbers go out as batches of 500, 500
            // and 203. This local iCount hides the field, so the search count is not changed.
            string sendPhoneNumber ="";
            string sendName = "";
            int iCount = 0;


            sendPhoneNumber = "";
            sendName = "";
            for (int i = 0; i < gridEX1.SelectedItems.Count; i++)
            {
                if (ml.CheckPhoneNumber(gridEX1.SelectedItems[i].GetRow().Cells["手机号码"].Value.ToString()) == 1)
                {
                    iCount += 1;
                    sendPhoneNumber = sendPhoneNumber + gridEX1.SelectedItems[i].GetRow().Cells["手机号码"].Value.ToString() + ";";
                    sendName = sendName + gridEX1.SelectedItems[i].GetRow().Cells["顾客姓名"].Value.ToString() + ";";
                }
                //最多一次发送500条
                if (iCount == 500)
                {
                    mainForm.openSmsManage();
                    mainForm.addToSmsTable(sendName, sendPhoneNumber, this.tb_Content.Text.ToString(),true);
                    sendName = "";
                    sendPhoneNumber = "";
                    iCount = 0;
                }
 
            }
	        // Sends the last partial batch. If no selected row passed the check, nothing is sent.
	        if (sendPhoneNumber.Length > 0)
            {
                mainForm.openSmsManage();
                mainForm.addToSmsTable(sendName, sendPhoneNumber, this.tb_Content.Text.ToString(),true);
	        }	

        }
        private void chb_CardClass_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chb_CardClass.Checked)
            {
                this.mcc_CardClass.Enabled = true;
                this.mcc_CardClass.Focus();
            }
            else this.mcc_CardClass.Enabled = false;
        }

        private void cb_MemberClass_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.cb_MemberClass.Checked)
            {
                this.mcc_MemberClass.Enabled = true;
                this.mcc_MemberClass.Focus();
            }
            else this.mcc_MemberClass.Enabled = false;
        }

        private void chb_PhoneNumber_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chb_PhoneNumber.Checked)
            {
                this.tb_PhoneNumber.Enabled = true;
                this.tb_PhoneNumber.Focus();
                // Selecting the existing text means typing replaces the previous number instead of
                // adding to it.
                this.tb_PhoneNumber.SelectAll();
            }
            else this.tb_PhoneNumber.Enabled = false;
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Marks every record in the search grid as checked; the button starts hidden.
            this.gridEX1.CheckAllRecords();
        }

        private void gridEXCdr_DoubleClick(object sender, EventArgs e)
        {
            // An empty card grid leaves Position at -1, so returning here keeps Rows from being
            // indexed with -1.
            if (myBindCdr.Position < 0)
                return;
            // Opens the card detail dialog modally for the current card's row.
            fmCardDetail fm = new fmCardDetail(myDataSetCdr.Rows[myBindCdr.Position]);
            fm.ShowDialog();
        }
	}
}
