/*
 * Lays out a printed repayment slip on a Graphics surface supplied by the caller. Callers fill the
 * bill through write-only properties that only store into private fields, then call one of four
 * drawing methods: a narrow receipt, the same receipt with staff performance rows instead of
 * payment details, and two wide layouts that pack several values per row. Each method keeps a row
 * counter that advances by 18 units per printed row and derives every y position from it, so each
 * optional row that is printed pushes everything below it down.
 */
using System;
using System.Drawing;

namespace Vallalia.PrintBill
{
	/// <summary>
    /// 默认返现销售单
	/// </summary>
	public class ShortMoneyBackBillPrint
	{
		#region 属性部分
		/// <summary>
		/// Setters only store the value; nothing is checked or formatted until a print method runs,
		/// and every string a print method reads through Length must be non-null by then.
		/// </summary>
		public string CompanyName
		{
			set
			{
				this.strCompanyName=value;
			}
		}
		public string BillNumber
		{
			set
			{
				this.strBillNumber=value;
			}
		}		
		/// <summary>
		/// Number of characters one row holds; used to center or split the company name and service
		/// text and to wrap address and memo, so it must be positive before an address or memo is
		/// printed, because it is used as a divisor.
		/// </summary>
		public int PrintMaxNameLength
		{
			set
			{
				this.iPrintMaxNameLength=value;
			}
		}
		public string Date
		{
			set
			{
				this.strDate=value;
			}
		}
		public string MemberName
		{
			set
			{
				this.strMemberName=value;
			}
		}
		public double ShortMoney
		{
			set
			{
				this.fShortMoney=value;
			}
		}

		public double BackMoney
		{
			set
			{
				this.fBackMoney=value;
			}
		}
		/// <summary>
		/// Remaining debt; on the narrow receipt its row, like the CashMoney and BankMoney rows,
		/// appears only when the value is greater than zero.
		/// </summary>
		public double LeftMoney
		{
			set
			{
				this.fLeftMoney=value;
			}
		}
		public double BankMoney
		{
			set
			{
				this.fBankMoney=value;
			}
		}		
		public double CashMoney
		{
			set
			{
				this.fCashMoney=value;
			}
		}		

		public string Operator
		{
			set
			{
				this.strOperator=value;
			}
		}
		public string TelNumber
		{
			set
			{
				this.strTelNumber=value;
			}
		}		
		public string Address
		{
			set
			{
				this.strAddress=value;
			}
		}
		public string Memo
		{
			set
			{
				this.strMemo=value;
			}
		}		
		
		public string ServiceLogo
		{
			set
			{
				this.strServiceLogo=value;
			}
		}		
		/// <summary>
		/// Employee1 to Employee4 pair with Money1 to Money4 by number; an employee entry appears
		/// only when its name is non-empty and its matching amount is above zero.
		/// </summary>
		public string Employee1
		{
			set
			{
				this.strEmployee1=value;
			}
		}		
		public string Employee2
		{
			set
			{
				this.strEmployee2=value;
			}
		}		
		public string Employee3
		{
			set
			{
				this.strEmployee3=value;
			}
		}		
		public string Employee4
		{
			set
			{
				this.strEmployee4=value;
			}
		}		
		public double Money1
		{
			set
			{
				this.fMoney1=value;
			}
		}
		public double Money2
		{
			set
			{
				this.fMoney2=value;
			}
		}		
		public double Money3
		{
			set
			{
				this.fMoney3=value;
			}
		}		
		public double Money4
		{
			set
			{
				this.fMoney4=value;
			}
		}	
		
		/// <summary>
		/// Optional image drawn as a square near the bottom of the narrow receipt; null skips it.
		/// </summary>
		public Image ImgCode
		{
			set
			{
				imgCode=value;
			}
		}

		#endregion

		#region 构造部分
		public ShortMoneyBackBillPrint()
		{
		}
		#endregion

		#region 打印实现部分
		/// <summary>
		/// Draws the narrow repayment slip from top to bottom. Line is the 1-based row index and
		/// iLine the row height, so row n sits at y = 18*n, and the header rows subtract 6 to sit
		/// slightly higher.
		/// </summary>
		public void printContent(Graphics g)
		{
			string OneData=null;
			string strPrint=null;

			int iLine=18;
			int Line=1;

			Font font=new Font("宋体, 10pt", (float)10,FontStyle.Bold);
			Font font9=new Font("宋体, 9pt", (float)9,FontStyle.Bold);
			Font font8=new Font("宋体, 8.5pt",(float)8.5,FontStyle.Regular);

			OneData=strCompanyName;
			// A name of up to iPrintMaxNameLength characters is roughly centered by shifting it 8
			// units per unused character: with a limit of 16 and a 10-character name, x =
			// (16-10)*8 = 48. A longer name is cut once, with the first iPrintMaxNameLength
			// characters on one row and the whole remainder on the next, without further wrapping.
			if(OneData.Length<iPrintMaxNameLength+1)
			{
				g.DrawString(OneData, font, Brushes.Black,(iPrintMaxNameLength-OneData.Length)*8,iLine*Line-6);
				Line++;
			}
			else
			{
				g.DrawString(OneData.Substring(0,iPrintMaxNameLength),font, Brushes.Black, 1, iLine*Line-6);
				Line++;
				g.DrawString(OneData.Substring(iPrintMaxNameLength,OneData.Length-iPrintMaxNameLength),font, Brushes.Black, 20, iLine*Line-6);
				Line++;
			}	
			OneData="还款单";
			g.DrawString(OneData,font9, Brushes.Black, 60, iLine*Line-6);
			Line++;

			strPrint="单据号: ";
			strPrint+=strBillNumber;
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;

			strPrint="日期: ";
			strPrint+=strDate;
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;

			strPrint="姓名:";
			strPrint+=strMemberName;
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;
			
			strPrint="欠款: ";
			strPrint+=fShortMoney.ToString();
			strPrint+="   还款: ";
			strPrint+=fBackMoney.ToString();
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;

			// Optional amount rows print only for positive values, and each printed row pushes the
			// following rows down.
			if(fLeftMoney>0)
			{
				strPrint="剩余欠款: ";
				strPrint+=fLeftMoney.ToString();
				g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
				Line++;
			}
			if(fCashMoney>0)
			{
				strPrint="现金: ";
				strPrint+=fCashMoney.ToString();
				g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
				Line++;
			}
			if(fBankMoney>0)
			{
				strPrint="银行卡: ";
				strPrint+=fBankMoney.ToString();
				g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
				Line++;
			}

			strPrint="收银员: ";
			strPrint+=strOperator;
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;

			if(strTelNumber.Length>0)
			{
				strPrint="客服热线: ";
				strPrint+=strTelNumber;
				g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);			
				Line++;
			}
			// The label stays on the current row, and the first address chunk prints on that same
			// row at x=30. The text is cut into iCount full chunks plus a remainder: with 35
			// characters and a limit of 16, iCount = 2 and iCountMore = 3, giving rows of 16, 16
			// and 3 characters.
			if(strAddress.Length>0)
			{
				strPrint="地址: ";
				g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
				string strData=strAddress;
				int iCount=strData.Length/iPrintMaxNameLength;
				int iCountMore=strData.Length%iPrintMaxNameLength;
			
				int k=0;
				for(k=0;k<iCount;k++)
				{
					strPrint=strData.Substring(k*iPrintMaxNameLength,iPrintMaxNameLength);
					g.DrawString(strPrint,font8, Brushes.Black, 30, iLine*Line);
					Line++;
				}						
				if(iCountMore>0)
				{
					strPrint=strData.Substring(iCount*iPrintMaxNameLength,iCountMore);
					g.DrawString(strPrint,font8, Brushes.Black, 30, iLine*Line);
					Line++;
				}
				
			}
			// The memo wraps the same way as the address, with its label sharing the first chunk's
			// row.
			if(strMemo.Length>0)
			{
				strPrint="备注: ";
				g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
				int iCount=strMemo.Length/iPrintMaxNameLength;
				int iCountMore=strMemo.Length%iPrintMaxNameLength;
			
				int k=0;
				for(k=0;k<iCount;k++)
				{
					strPrint=strMemo.Substring(k*iPrintMaxNameLength,iPrintMaxNameLength);
					g.DrawString(strPrint,font8, Brushes.Black, 30, iLine*Line);
					Line++;
				}						
				if(iCountMore>0)
				{
					strPrint=strMemo.Substring(iCount*iPrintMaxNameLength,iCountMore);
					g.DrawString(strPrint,font8, Brushes.Black, 30, iLine*Line);
					Line++;
				}
			}
			strPrint="顾客签名: ";
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;

			string strMemo1=strServiceLogo;
			// The else belongs to the inner if, so an empty service text prints nothing. A text
			// within the limit prints in the 9pt bold font, and a longer one is split once into
			// two rows in the 10pt font.
			if(strMemo1.Length>0)
			if(strMemo1.Length<iPrintMaxNameLength+1)
			{
				g.DrawString(strMemo1,font9, Brushes.Black, 10, iLine*Line);
				Line++;
			}
			else
			{
				g.DrawString(strMemo1.Substring(0,iPrintMaxNameLength),font,Brushes.Black,10, iLine*Line);
				Line++;
				g.DrawString(strMemo1.Substring(iPrintMaxNameLength,strMemo1.Length-iPrintMaxNameLength),font,
					Brushes.Black, 10, iLine*Line);
				Line++;
			}	
			//打印二维码
			if(imgCode!=null)
			{
				// The whole source image is scaled into a 144-by-144 square (8 rows of 18) at the
				// left edge, and Line then jumps 8 rows to reserve that height.
				g.DrawImage(imgCode,new Rectangle(0,Convert.ToInt16(iLine*Line),Convert.ToInt16(iLine*8),Convert.ToInt16(iLine*8)),new Rectangle(0,0,imgCode.Width,imgCode.Height),GraphicsUnit.Pixel);
				Line+=8;
			}
			// One blank row separates the content above from the dotted rule.
			Line++;
			strPrint="................................................................";
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;
			
			// A blank row, then a single dot 10 units below the next row, are the last marks
			// drawn, so together they set the lowest printed point of the slip.
			strPrint="  ";                       
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;
			strPrint=".";                       
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line+10);
		}
		/// <summary>
		/// Uses the same header and debt rows as printContent under a different title, then up to
		/// four staff rows in place of the cash, bank, contact, memo, signature, service text and
		/// image rows. Employee names are read through Length, so each must be non-null.
		/// </summary>
		public void printContentEmployee(Graphics g)
		{
			string OneData=null;
			string strPrint=null;

			int iLine=18;
			int Line=1;

			Font font=new Font("宋体, 10pt", (float)10,FontStyle.Bold);
			Font font9=new Font("宋体, 9pt", (float)9,FontStyle.Bold);
			Font font8=new Font("宋体, 8.5pt",(float)8.5,FontStyle.Regular);

			OneData=strCompanyName;
			if(OneData.Length<iPrintMaxNameLength+1)
			{
				g.DrawString(OneData, font, Brushes.Black,(iPrintMaxNameLength-OneData.Length)*8,iLine*Line-6);
				Line++;
			}
			else
			{
				g.DrawString(OneData.Substring(0,iPrintMaxNameLength),font, Brushes.Black, 1, iLine*Line-6);
				Line++;
				g.DrawString(OneData.Substring(iPrintMaxNameLength,OneData.Length-iPrintMaxNameLength),font, Brushes.Black, 20, iLine*Line-6);
				Line++;
			}	
			OneData="还款对账单";
			g.DrawString(OneData,font9, Brushes.Black, 60, iLine*Line-6);
			Line++;

			strPrint="单据号: ";
			strPrint+=strBillNumber;
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;

			strPrint="日期: ";
			strPrint+=strDate;
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;

			strPrint="姓名:";
			strPrint+=strMemberName;
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;
			
			strPrint="欠款: ";
			strPrint+=fShortMoney.ToString();
			strPrint+="   还款: ";
			strPrint+=fBackMoney.ToString();
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;

			if(fLeftMoney>0)
			{
				strPrint="剩余欠款: ";
				strPrint+=fLeftMoney.ToString();
				g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
				Line++;
			}
			// Each staff row needs both a non-empty name and a positive amount. Rows are written
			// in order 1 to 4, and skipped entries leave no gaps.
			if(strEmployee1.Length>0&&fMoney1>0)
			{
				strPrint="服务师: ";
				strPrint+=strEmployee1;
				strPrint+="  业绩: ";
				strPrint+=fMoney1.ToString();
				g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
				Line++;
			}
			if(strEmployee2.Length>0&&fMoney2>0)
			{
				strPrint="服务师: ";
				strPrint+=strEmployee2;
				strPrint+="  业绩: ";
				strPrint+=fMoney2.ToString();
				g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
				Line++;
			}
			if(strEmployee3.Length>0&&fMoney3>0)
			{
				strPrint="服务师: ";
				strPrint+=strEmployee3;
				strPrint+="  业绩: ";
				strPrint+=fMoney3.ToString();
				g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
				Line++;
			}
			if(strEmployee4.Length>0&&fMoney4>0)
			{
				strPrint="服务师: ";
				strPrint+=strEmployee4;
				strPrint+="  业绩: ";
				strPrint+=fMoney4.ToString();
				g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
				Line++;
			}

			strPrint="收银员: ";
			strPrint+=strOperator;
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;

			strPrint="................................................................";
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;
			
			strPrint="  ";                       
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;
			strPrint=".";                       
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line+10);
		}

		/// <summary>
		/// Wide layout with a 50-unit left margin that places several fields on one row. Line is a
		/// float here so that the signature step can advance by half a row.
		/// </summary>
		public void printContentA4(Graphics g)
		{
			string OneData=null;
			string strPrint=null;

			int iLine=18;
			int iLeft=50;
			float Line=1;

			Font font=new Font("宋体, 10pt", (float)10,FontStyle.Bold);
			Font font9=new Font("宋体, 9pt", (float)9,FontStyle.Bold);
			Font font8=new Font("宋体, 8.5pt",(float)8.5,FontStyle.Regular);

			OneData=strCompanyName;
			// Centered against a fixed width of 40 characters instead of iPrintMaxNameLength: a
			// 3-character title lands at x = (40-3)*8+50 = 346.
			g.DrawString(OneData, font, Brushes.Black,(40-OneData.Length)*8+iLeft,iLine*Line-6);
			Line++;
			
			OneData="还款单";
			g.DrawString(OneData,font9, Brushes.Black,(40-OneData.Length)*8+iLeft, iLine*Line-6);
			Line++;

			strPrint="单据号: ";
			strPrint+=strBillNumber;
			strPrint+="           日期: ";
			strPrint+=strDate;
			strPrint+="         收银员: ";
			strPrint+=strOperator;
			g.DrawString(strPrint,font8, Brushes.Black, 2+iLeft, iLine*Line);
			Line++;
			
			
			strPrint="欠款: ";
			strPrint+=fShortMoney.ToString();
			strPrint+="           还款: ";
			strPrint+=fBackMoney.ToString();
			if(fLeftMoney>0)
			{
				strPrint+="           剩余欠款: ";
				strPrint+=fLeftMoney.ToString();
			}
			strPrint+="           姓名:";
			strPrint+=strMemberName;
			g.DrawString(strPrint,font8, Brushes.Black, 2+iLeft, iLine*Line);
			Line++;

			// Unlike on the narrow slip, cash and bank amounts are always printed here, including
			// zero values.
			strPrint="     现金: ";
			strPrint+=fCashMoney.ToString();
			strPrint+="     银行卡: ";
			strPrint+=fBankMoney.ToString();
			g.DrawString(strPrint,font8, Brushes.Black, 2+iLeft, iLine*Line);

			Line++;

			// The contact row is drawn even when both telephone and address are empty, which
			// leaves a blank row. The address is not wrapped in this layout.
			strPrint="";
			if(strTelNumber.Length>0)
			{
				strPrint="客服热线: ";
				strPrint+=strTelNumber;
			}
			if(strAddress.Length>0)
			{
				strPrint+="     地址: ";
				strPrint+=strAddress;
			}
			g.DrawString(strPrint,font8, Brushes.Black, iLeft, iLine*Line);
			Line++;

			if(strMemo.Length>0)
			{
				strPrint="备注: ";
				strPrint+=strMemo;
				g.DrawString(strPrint,font8, Brushes.Black, iLeft, iLine*Line);
				Line++;
			}

			string strMemo1=strServiceLogo;
			if(strMemo1.Length>0)
			{
				strPrint=strMemo1;
				g.DrawString(strPrint,font8, Brushes.Black, iLeft, iLine*Line);
				Line++;
			}

			strPrint="     顾客签名: ";
			// Drawn at x=410 and 20 units above the current row's y, so it shares vertical space
			// with the row above; Line then advances only half a row.
			g.DrawString(strPrint,font8, Brushes.Black, 360+iLeft, iLine*Line-20);
			Line+=0.5F;
			
			strPrint="  ";                       
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;
			strPrint=".";                       
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line+10);
		}
		/// <summary>
		/// Wide counterpart of printContentEmployee that joins all qualifying staff entries into a
		/// single row.
		/// </summary>
		public void printContentEmployeeA4(Graphics g)
		{
			string OneData=null;
			string strPrint=null;

			int iLine=18;
			int iLeft=50;
			int Line=1;

			Font font=new Font("宋体, 10pt", (float)10,FontStyle.Bold);
			Font font9=new Font("宋体, 9pt", (float)9,FontStyle.Bold);
			Font font8=new Font("宋体, 8.5pt",(float)8.5,FontStyle.Regular);

			OneData=strCompanyName;
			g.DrawString(OneData, font, Brushes.Black,(40-OneData.Length)*8+iLeft,iLine*Line-6);
			Line++;
			
			OneData="还款对账单";
			g.DrawString(OneData,font9, Brushes.Black,(40-OneData.Length)*8+iLeft, iLine*Line-6);
			Line++;

			strPrint="单据号: ";
			strPrint+=strBillNumber;
			strPrint+="           日期: ";
			strPrint+=strDate;
			strPrint+="         收银员: ";
			strPrint+=strOperator;
			g.DrawString(strPrint,font8, Brushes.Black, 2+iLeft, iLine*Line);
			Line++;
			
			
			strPrint="欠款: ";
			strPrint+=fShortMoney.ToString();
			strPrint+="           还款: ";
			strPrint+=fBackMoney.ToString();
			if(fLeftMoney>0)
			{
				strPrint+="剩余欠款: ";
				strPrint+=fLeftMoney.ToString();
			}
			strPrint+="           姓名:";
			strPrint+=strMemberName;
			g.DrawString(strPrint,font8, Brushes.Black, 2+iLeft, iLine*Line);
			Line++;

			strPrint="";
			if(strEmployee1.Length>0&&fMoney1>0)
			{
				strPrint="服务师: ";
				strPrint+=strEmployee1;
				strPrint+="  业绩: ";
				strPrint+=fMoney1.ToString();
			}
			if(strEmployee2.Length>0&&fMoney2>0)
			{
				strPrint+="  服务师: ";
				strPrint+=strEmployee2;
				strPrint+="  业绩: ";
				strPrint+=fMoney2.ToString();
			}
			if(strEmployee3.Length>0&&fMoney3>0)
			{
				strPrint+="  服务师: ";
				strPrint+=strEmployee3;
				strPrint+="  业绩: ";
				strPrint+=fMoney3.ToString();
			}
			if(strEmployee4.Length>0&&fMoney4>0)
			{
				strPrint+="  服务师: ";
				strPrint+=strEmployee4;
				strPrint+="  业绩: ";
				strPrint+=fMoney4.ToString();
			}

			// The staff row is drawn only when at least one entry was appended. With none,
			// strPrint stays empty, the row is skipped and Line does not advance.
			if(strPrint.Trim().Length>3)
			{
				g.DrawString(strPrint,font8, Brushes.Black, 2+iLeft, iLine*Line);
				Line++;
			}
			
			strPrint="  ";                       
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line);
			Line++;
			strPrint=".";                       
			g.DrawString(strPrint,font8, Brushes.Black, 0, iLine*Line+10);
		}

		#endregion

		#region 私有字段部分
		/// <summary>
		/// Backing fields for the write-only properties. They keep the last value set, and the
		/// print methods only read them, so one instance can be printed repeatedly.
		/// </summary>
		private string strCompanyName;
		private string strBillNumber;
		private int iPrintMaxNameLength;
		private string strDate;
		private string strMemberName;
		private double fShortMoney;
		private double fBackMoney;
		private double fLeftMoney;
		private double fBankMoney;
		private double fCashMoney;
		private string strOperator;

		private string strTelNumber;
		private string strAddress;
		private string strMemo;
		private string strServiceLogo;
		private string strEmployee1;
		private string strEmployee2;
		private string strEmployee3;
		private string strEmployee4;
		private double fMoney1;
		private double fMoney2;
		private double fMoney3;
		private double fMoney4;
		private System.Drawing.Image imgCode;
		#endregion
	
	}
}
