/*
 * Shows a Crystal Reports preview of either a product bill or a set of stocktaking records. A
 * constructor stores a single bill number or an array of numbers, together with a bill type. On
 * Load, the type chooses the query: any type other than "盘点单" joins the bill header, its detail
 * lines and product info for the single number, while "盘点单" reads stocktaking records for each
 * number in the array. The resulting table feeds a report whose txtBillName text becomes the
 * company name from csMakeLog followed by the bill type, and that report becomes the viewer's
 * source.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.GridEX ;
using Janus.Windows.GridEX.EditControls; 
using Janus.Windows.EditControls;

namespace elvetra
{
	/// <summary>
	/// 产品收（发）货打印
	/// </summary>
	public class fmProductBillPrint : elvetra.fmBaseForm
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer CvProductBillPrint;
		private System.Data.DataTable myDataTable=new System.Data.DataTable();
		//定义一个数据库操作变量来执行数据库操作
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private csMakeLog ml = new csMakeLog();
		/// <summary>
		/// Read only by the non-stocktaking query.
		/// </summary>
		private string strBillNumber;
		/// <summary>
		/// Chooses the query branch on Load and is appended to the report title.
		/// </summary>
		private string strBillType;
		/// <summary>
		/// Read only by the stocktaking query.
		/// </summary>
		private string[] strBillNumberArr;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fmProductBillPrint()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Pair with any type other than "盘点单", because the stocktaking branch reads only the
		/// array.
		/// </summary>
		public fmProductBillPrint(string strNumber,string strType )
		{
			InitializeComponent();
			strBillNumber = strNumber;
			strBillType = strType;
		}
		/// <summary>
		/// Pair with "盘点单"; element 0 is read unconditionally on Load, so the array needs at least
		/// one entry.
		/// </summary>
		public fmProductBillPrint(string[] strNumberArr,string strType )
		{
			InitializeComponent();
			strBillNumberArr = strNumberArr;
			strBillType = strType;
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
			this.CvProductBillPrint = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// CvProductBillPrint
			// 
			this.CvProductBillPrint.ActiveViewIndex = -1;
			this.CvProductBillPrint.BackColor = System.Drawing.SystemColors.Desktop;
			this.CvProductBillPrint.DisplayGroupTree = false;
			this.CvProductBillPrint.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CvProductBillPrint.EnableDrillDown = false;
			this.CvProductBillPrint.Location = new System.Drawing.Point(0, 0);
			this.CvProductBillPrint.Name = "CvProductBillPrint";
			this.CvProductBillPrint.ReportSource = null;
			this.CvProductBillPrint.ShowTextSearchButton = false;
			this.CvProductBillPrint.ShowZoomButton = false;
			this.CvProductBillPrint.Size = new System.Drawing.Size(826, 755);
			this.CvProductBillPrint.TabIndex = 9;
			this.CvProductBillPrint.TabStop = false;
			// 
			// fmProductBillPrint
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(826, 755);
			this.Controls.Add(this.CvProductBillPrint);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "fmProductBillPrint";
			this.Text = "单据打印";
			this.Load += new System.EventHandler(this.fmProductBillPrint_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil; null stays null and then concatenates as an empty string.
		/// </summary>
		private static string SqlText(string strValue)
		{
			return strValue == null ? null : strValue.Replace("'", "''");
		}

		private void fmProductBillPrint_Load(object sender, System.EventArgs e)
		{
			string strSql=null;
			System.Data.DataTable dt1;
            // Exact string comparison, so a null type takes this branch.
            if (strBillType != "盘点单")
            {
                strSql = " SELECT ProductInfor.产品系列, ProductBill.单据号, ProductBill.单据类型,  ProductInfor.销售价, ProductBill.往来单位 , ProductBill.经办人 ,";
                strSql += " ProductBill.存放仓库, ProductBill.备注, ProductBill.日期, ProductBillDetail.产品编号, ProductBillDetail.产品名称, ProductBillDetail.规格";
                strSql += " , ProductBillDetail.单位 , ProductBillDetail.数量 , ProductBillDetail.单价 , ProductBillDetail.金额 ";
                strSql += " FROM (ProductBill INNER JOIN ProductBillDetail ON ProductBill.单据号 = ProductBillDetail.单据号)";
                strSql += " INNER JOIN ProductInfor ON ProductBillDetail.产品编号 = ProductInfor.产品编号";
                strSql += " WHERE ProductBill.单据号 ='";
                strSql += SqlText(strBillNumber) + "'";
                dt1 = dBo.ExecSQLQuery(strSql);
                elvetra.Rpt.RptProductBillPrintIn rptSalePrint = new elvetra.Rpt.RptProductBillPrintIn();
                rptSalePrint.SetDataSource(dt1);
                CrystalDecisions.CrystalReports.Engine.TextObject LBoxTitle;
                // The cast expects the report to define a text object named txtBillName.
                LBoxTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)rptSalePrint.ReportDefinition.ReportObjects["txtBillName"];
                LBoxTitle.Text = ml.GetCompanyName() + strBillType;
                CvProductBillPrint.ReportSource = rptSalePrint;
            }
            else
            {
                // Constant columns ('盘点单', '' and 0) stand in for the bill-only fields so the rows
                // keep the bill query's column names, and 销售金额 is added as 零售金额.
                strSql = " SELECT ProductInfor.产品系列, StockCalculateRecord.单据号, '盘点单' as 单据类型,  ProductInfor.销售价, '' as 往来单位 , StockCalculateRecord.经办人 ,";
                strSql += " StockCalculateRecord.存放仓库,StockCalculateRecord.备注, StockCalculateRecord.日期, ProductInfor.产品编号, ProductInfor.产品名称, ProductInfor.规格";
                strSql += " , ProductInfor.单位 , StockCalculateRecord.数量 , 0 as 单价 , StockCalculateRecord.金额 , StockCalculateRecord.销售金额 as 零售金额";
                strSql += " FROM StockCalculateRecord INNER JOIN ProductInfor ON StockCalculateRecord.产品编号 = ProductInfor.产品编号";
                // The opened parenthesis groups the OR chain, e.g. numbers {"A","B"} give WHERE
                // 1=1 And ( 单据号 ='A' OR 单据号 ='B').
                strSql += " WHERE 1=1 And (";
                strSql += "  StockCalculateRecord.单据号 ='" + SqlText(strBillNumberArr[0]) + "'";
                if (strBillNumberArr.Length > 0)
                {
                    // Starts at 1 because element 0 was already written without a leading OR.
                    for (int i = 1; i < strBillNumberArr.Length; i++)
                    {
                        strSql += "  OR StockCalculateRecord.单据号 ='" + SqlText(strBillNumberArr[i]) + "'";
                    }
                }
                strSql += ")";


                dt1 = dBo.ExecSQLQuery(strSql);

                elvetra.Rpt.RptProductBillPrintStock rptStockPrint = new Rpt.RptProductBillPrintStock();
                rptStockPrint.SetDataSource(dt1);
                CrystalDecisions.CrystalReports.Engine.TextObject LBoxTitle;
                LBoxTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)rptStockPrint.ReportDefinition.ReportObjects["txtBillName"];
                LBoxTitle.Text = ml.GetCompanyName() + strBillType;
                CvProductBillPrint.ReportSource = rptStockPrint;
            

            }
		}
	}
}
