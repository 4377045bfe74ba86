/*
 * Holds the values of one card-purchase sale and draws them as text rows onto a caller's Graphics
 * in one of four layouts: a narrow receipt, a narrow per-employee performance slip, and two wide
 * variants that add a 50-unit left margin. The values are set through write-only properties. Each
 * print method keeps a row counter and multiplies it by an 18-unit row height to get each row's y
 * position. A block that prints moves every later row down, and a block that is skipped moves them
 * up. Every string whose Length a method reads must be set to a non-null value before that method
 * is called.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.OleDb;

namespace Vallalia.PrintBill
{
    /// <summary>
    /// 购次卡小票
    /// </summary>
    public class CardRegisterBillPrint
    {
        #region 声明变量
        private string strCompanyName;   //公司名称
        private string strBillNumber;   //单据号
        /// <summary>
        /// Characters per row for the narrow layouts. It is used to centre or split the company
        /// name and logo and to wrap the address and memo. It must be above zero whenever the
        /// address or memo is non-empty, because both are divided by it.
        /// </summary>
        private int iPrintMaxNameLength;   //打印字符串每行显示的段长
        private string strDate;   //日期
        private string strMemberName;
        private string strCardClass;
        private double fAllMoney;
        private double fRealMoney;
        private double fExtraMoney;
        private double fCardMoney;
        private double fBankMoney;
        private double fCashMoney;
        /// <summary>
        /// The sign chooses the output: a negative value prints as an amount owed, a positive value
        /// prints as change, and zero prints neither.
        /// </summary>
        private double fOddMoney;
        private double fCardLeftMoney;
        private int iCardPoint;
        private string strCardNumber;    //卡号
        private string strCardType;
        /// <summary>
        /// Read only when the card type is the times-card value. Rows must have the name, count and
        /// amount columns that the print methods index by name.
        /// </summary>
        private DataTable dtCardTimes;
        private string strOperator;
        private string strTelNumber;
        private string strAddress;
        private string strMemo;
        private string strServiceLogo;
        private string strEmployee1;
        private string strEmployee2;
        private string strEmployee3;
        private string strEmployee4;
        private double fMoney1; // 一号业绩
        private double fMoney2; // 二号业绩
        private double fMoney3; // 三号业绩
        private double fMoney4; // 四号业绩
        /// <summary>
        /// Printed only by the narrow receipt, scaled into a square eight rows high.
        /// </summary>
        private System.Drawing.Image imgCode;
        #endregion

        #region 声明属性
        /// <summary>
        /// Each setter only stores the value in its field, and the print methods read the fields
        /// when they run, so every value must be set before printing.
        /// </summary>
        public string CompanyName { set { strCompanyName = value; } }
        public string BillNumber { set { strBillNumber = value; } }
        public int PrintMaxNameLength { set { iPrintMaxNameLength = value; } }
        public string Date { set { strDate = value; } }
        public string MemberName { set { strMemberName = value; } }
        public string CardClass { set { strCardClass = value; } }
        public double AllMoney { set { fAllMoney = value; } }
        public double RealMoney { set { fRealMoney = value; } }
        public double ExtraMoney { set { fExtraMoney = value; } }
        public double CardMoney { set { fCardMoney = value; } }
        public double BankMoney { set { fBankMoney = value; } }
        public double CashMoney { set { fCashMoney = value; } }
        public double OddMoney { set { fOddMoney = value; } }
        public double CardLeftMoney { set { fCardLeftMoney = value; } }
        public int CardPoint { set { iCardPoint = value; } }
        public string CardNumber { set { strCardNumber = value; } }
        public string CardType { set { strCardType = value; } }
        public DataTable CardTimes { set { dtCardTimes = value; } }
        public string Operator { set { strOperator = value; } }
        public string TelNumber { set { strTelNumber = value; } }
        public string Address { set { strAddress = value; } }
        public string Memo { set { strMemo = value; } }
        public string ServiceLogo { set { strServiceLogo = value; } }
        public string Employee1 { set { strEmployee1 = value; } }
        public string Employee2 { set { strEmployee2 = value; } }
        public string Employee3 { set { strEmployee3 = value; } }
        public string Employee4 { set { strEmployee4 = value; } }
        public double Money1 { set { fMoney1 = value; } } // 一号业绩
        public double Money2 { set { fMoney2 = value; } } // 二号业绩
        public double Money3 { set { fMoney3 = value; } } // 三号业绩
        public double Money4 { set { fMoney4 = value; } } // 四号业绩
        public System.Drawing.Image ImgCode { set { imgCode = value; } }
        #endregion
        /// <summary>
        /// All fields start at their defaults, so any string whose Length is read stays null and
        /// throws until its property is set.
        /// </summary>
        public CardRegisterBillPrint()
        {

        }
        /// <summary>
        /// 打印购卡小票
        /// </summary>
        /// <param name="g">Graphics对象</param>
        public void printContent(Graphics g)
        {
            #region 声明变量
            string strTemp = null;
            string strTemp2 = null;
            // Row height. A row's y is iHeight * iN, so row 3 starts at y = 54.
            int iHeight = 18;                 //行高
            // Starts at 1, so the first row sits at y = 18, or y = 12 for the header lines, which
            // are drawn 6 units higher.
            int iN = 1;                       //行数
            //声明字体
            Font printFont1 = new Font("宋体, 10pt",
                     10, FontStyle.Bold);
            Font printFont2 = new Font("宋体, 9pt",
                     9, FontStyle.Bold);
            Font printFont3 = new Font("宋体, 8.5pt",
                     8.5f);
            #endregion
            #region 公司名称
            // A name no longer than the row width is centred at x = (width − length) * 8. For a
            // width of 16 and a 10-character name, x = 48. A longer name is cut once: the first
            // width characters go at x = 1 and all of the rest go on the next row at x = 20,
            // however long that rest is.
            strTemp = strCompanyName;
            if (strTemp.Length < iPrintMaxNameLength + 1)
            {
                g.DrawString(strTemp, printFont1, Brushes.Black,
                    (iPrintMaxNameLength - strTemp.Length) * 8, iHeight * iN - 6);
                iN = iN + 1;
            }
            else
            {
                g.DrawString(strTemp.Substring(0, iPrintMaxNameLength), printFont1, Brushes.Black, 1, iHeight * iN - 6);
                iN = iN + 1;
                g.DrawString(strTemp.Substring(iPrintMaxNameLength, strTemp.Length - iPrintMaxNameLength), printFont1, Brushes.Black, 20, iHeight * iN - 6);
                iN = iN + 1;
            }
            #endregion
            #region 单据名称" 购次卡单"
            // The title is drawn at a fixed x = 60 and is not centred.
            strTemp = "购卡单";
            g.DrawString(strTemp, printFont2, Brushes.Black,
                    60, iHeight * iN - 6);
            iN = iN + 1;
            #endregion
            #region 打印单据号
            strTemp2 = "单据号: ";
            strTemp2 += strBillNumber;
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region  // 打印日期
            strTemp2 = "日期:";
            strTemp2 += strDate;
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region // 打印会员卡号
            strTemp2 = "卡号:";
            strTemp2 += strCardNumber;
            strTemp2 += "  姓名:";
            strTemp2 += strMemberName;
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region // 打印卡级
            strTemp2 = "卡级:";
            strTemp2 += strCardClass;
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                0, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region // 打印卡余额
            // The balance row appears only when the card type equals the stored-value literal
            // exactly. Any other text, null included, skips it.
            if (strCardType == "储值卡")
            {
                strTemp2 = "余额: ";
                strTemp2 = strTemp2 + fCardLeftMoney;
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
                iN = iN + 1;
            }
            #endregion
            #region //打印一次卡次数
            // This block prints a header rule, two rows for each item that has a positive count,
            // and a closing rule.
            if (strCardType == "次卡")
            {
                strTemp2 = "~~~~本次购卡次数明细~~~~~~~";
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
                iN = iN + 1;
                for (int i = 0; i < dtCardTimes.Rows.Count; i++)
                {
                    // A count that is zero, negative or not a number makes stringToInt return 0 or
                    // less, so that row is skipped. Names longer than 14 characters are cut to
                    // their first 14.
                    if (CommonMethod.stringToInt(dtCardTimes.Rows[i]["次数"].ToString()) > 0)
                    {
                        // 打印次卡名称
                        if (dtCardTimes.Rows[i]["名称"].ToString().Length > 14)
                            strTemp2 = dtCardTimes.Rows[i]["名称"].ToString().Substring(0, 14);
                        else
                            strTemp2 = dtCardTimes.Rows[i]["名称"].ToString().ToString();
                        g.DrawString(strTemp2, printFont3, Brushes.Black,
                            0, iHeight * iN);
                        iN = iN + 1;
                        //打印次卡有效
                        strTemp2 = "          剩余: ";
                        // Count and amount are printed as the table's own text, with no number
                        // formatting.
                        strTemp2 += dtCardTimes.Rows[i]["次数"].ToString();
                        strTemp2 += "次  金额: ";
                        strTemp2 += dtCardTimes.Rows[i]["金额"].ToString();
                        g.DrawString(strTemp2, printFont3, Brushes.Black,
                            0, iHeight * iN);
                        iN = iN + 1;
                    }
                }
                strTemp2 = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
                iN = iN + 1;
            }
            #endregion
            #region // 打印总计
            strTemp2 = "总金额: ";
            strTemp2 += fAllMoney.ToString();
            // The waived amount is added to the same row only when it is positive.
            if (fExtraMoney > 0)
            {
                strTemp2 += "   免单: ";
                strTemp2 += fExtraMoney.ToString();
            }
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                0, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region // 打印实收
            // The amount due always prints, even when it is zero, unlike the payment rows below.
            strTemp2 = "应收: ";
            strTemp2 += fRealMoney.ToString();
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                0, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region // 打印付款
            //---- 打印现金
            if (fCashMoney > 0)
            {
                // The cash row appears only for a positive amount. The bank-card row below follows
                // the same rule.
                strTemp2 = "现金: ";
                strTemp2 += fCashMoney.ToString();
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                        0, iHeight * iN);
                iN = iN + 1;
            }
            //---- 打印银行卡
            if (fBankMoney > 0)
            {
                strTemp2 = "银行卡: ";
                strTemp2 += fBankMoney.ToString();
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                        0, iHeight * iN);
                iN = iN + 1;
            }
            //---- 打印欠费
            if (fOddMoney < 0)
            {
                // A negative remainder means money is still owed, and it prints as a positive
                // figure: −20 shows as 20.
                strTemp2 = "  欠款: ";
                strTemp2 += (0 - fOddMoney).ToString();
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                        0, iHeight * iN);
                iN = iN + 1;
            }
            //---- 打印找零
            if (fOddMoney > 0)
            {
                // A positive remainder prints as change. Exactly 0 prints neither this row nor the
                // owed row.
                strTemp2 = "  找零: ";
                strTemp2 += fOddMoney.ToString();
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                        0, iHeight * iN);
                iN = iN + 1;
            }
            #endregion
            #region // 打印收银员
            strTemp2 = "收银员: ";
            strTemp2 += strOperator;
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region 打印客服热线
            // The phone number must be non-null. An empty string skips the row.
            if (strTelNumber.Length > 0)
            {
                strTemp2 = "客服热线: ";
                strTemp2 += strTelNumber;
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
                iN++;
            }
            #endregion
            #region 打印地址
            if (strAddress.Length > 0)
            {
                // The label goes at x = 0 and the text at x = 30, starting on the same row,
                // because iN does not advance after the label.
                strTemp2 = "地址: ";
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
                strTemp = strAddress;
                // Splits the address into full rows plus one remainder. For 37 characters with a
                // width of 16: two full rows hold characters 0–15 and 16–31, a third row holds the
                // last 5, and iN advances by 3.
                int iNewRow = strTemp.Length / (iPrintMaxNameLength);
                int iLeft = strTemp.Length % iPrintMaxNameLength;
                for (int iL = 0; iL < iNewRow; iL++)
                {
                    strTemp2 = strTemp.Substring(iL * (iPrintMaxNameLength),
                                    iPrintMaxNameLength);
                    g.DrawString(strTemp2, printFont3, Brushes.Black,
                                        30, iHeight * iN);
                    iN++;
                }//end for
                // The remainder row prints only when the length is not an exact multiple of the
                // width. When it is, the full rows already hold every character.
                if (iLeft > 0)
                {
                    strTemp2 = strTemp.Substring(iNewRow * (iPrintMaxNameLength), iLeft);
                    g.DrawString(strTemp2, printFont3, Brushes.Black,
                                        30, iHeight * iN);
                    iN++;
                }//end if(iLeft>0)
            }
            #endregion
            #region // 打印备注
            if (strMemo.Length > 0)
            {
                // The memo is wrapped in the same way as the address: the label at x = 0 and
                // chunks of the row width at x = 30.
                strTemp2 = "备注: ";
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
                strTemp = strMemo;
                int iNewRow = strTemp.Length / (iPrintMaxNameLength);
                int iLeft = strTemp.Length % iPrintMaxNameLength;
                for (int iL = 0; iL < iNewRow; iL++)
                {
                    strTemp2 = strTemp.Substring(iL * (iPrintMaxNameLength),
                                    iPrintMaxNameLength);
                    g.DrawString(strTemp2, printFont3, Brushes.Black,
                                        30, iHeight * iN);
                    iN++;
                }//end for
                if (iLeft > 0)
                {
                    strTemp2 = strTemp.Substring(iNewRow * (iPrintMaxNameLength), iLeft);
                    g.DrawString(strTemp2, printFont3, Brushes.Black,
                                        30, iHeight * iN);
                    iN++;
                }//end if(iLeft>0)
            }
            #endregion
            #region // 打印顾客签名
            //---- 打印签名
            strTemp2 = "顾客签名: ";
            // The signature row always prints and leaves blank space after the label for the
            // customer to sign.
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region // 打印Logo
            //---- 打印服务理念
            strTemp = strServiceLogo;
            // An empty logo is skipped. A logo that fits one row uses the 9pt bold font at x = 10.
            // A longer one is split into exactly two rows in the 10pt bold font, with all of the
            // rest on the second row.
            if (strTemp.Length > 0)
                if (strTemp.Length < iPrintMaxNameLength + 1)
                {
                    g.DrawString(strTemp, printFont2, Brushes.Black,
                        10, iHeight * iN);
                    iN = iN + 1;
                }
                else
                {
                    g.DrawString(strTemp.Substring(0, iPrintMaxNameLength), printFont1, Brushes.Black, 10, iHeight * iN);
                    iN = iN + 1;
                    g.DrawString(strTemp.Substring(iPrintMaxNameLength, strTemp.Length - iPrintMaxNameLength), printFont1, Brushes.Black, 10, iHeight * iN);
                    iN = iN + 1;
                }
            #endregion
            #region // 打印二维码
            if (imgCode != null)
            {
                // The whole source image, measured in pixels, is scaled into a 144 × 144 square (8
                // rows of 18) at the left edge, so iN jumps 8 rows to clear it.
                g.DrawImage(imgCode,
    new Rectangle(0, System.Convert.ToInt16(iHeight * iN),
        System.Convert.ToInt16(iHeight * 8), System.Convert.ToInt16(iHeight * 8)),
    new Rectangle(0, 0, imgCode.Width, imgCode.Height), GraphicsUnit.Pixel);
                iN += 8;
            }
            #endregion
            // Leaves one empty row before the closing dotted rule.
            iN = iN + 1;
            #region 打印空行2行
             // A dotted rule, then a blank row, then a single "." 10 units below the next row.
             // That dot is the lowest mark drawn.
             strTemp2 = "................................................................";
             g.DrawString(strTemp2, printFont3, Brushes.Black,
                 0, iHeight * iN);
            iN = iN + 1;
            strTemp2 = "  ";
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                0, iHeight * iN);
            iN = iN + 1;
            #endregion
            strTemp2 = ".";
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                0, iHeight * iN + 10);
        }



        /// <summary>
        /// 打印购次卡业绩分割单小票
        /// </summary>
        /// <param name="g">Graphics对象</param>
        public void printContentEmployee(Graphics g)
        {
            #region 声明变量
            string strTemp = null;
            string strTemp2 = null;
            int iHeight = 18;                 //行高
            int iN = 1;                       //行数
            //声明字体
            Font printFont1 = new Font("宋体, 10pt",
                     10, FontStyle.Bold);
            Font printFont2 = new Font("宋体, 9pt",
                     9, FontStyle.Bold);
            Font printFont3 = new Font("宋体, 8.5pt",
                     8.5f);
            #endregion
            #region 公司名称
            // The header logic matches the receipt: the name is centred when it fits and split in
            // two when it does not.
            strTemp = strCompanyName;
            if (strTemp.Length < iPrintMaxNameLength + 1)
            {
                g.DrawString(strTemp, printFont1, Brushes.Black,
                    (iPrintMaxNameLength - strTemp.Length) * 8, iHeight * iN - 6);
                iN = iN + 1;
            }
            else
            {
                g.DrawString(strTemp.Substring(0, iPrintMaxNameLength), printFont1, Brushes.Black, 1, iHeight * iN - 6);
                iN = iN + 1;
                g.DrawString(strTemp.Substring(iPrintMaxNameLength, strTemp.Length - iPrintMaxNameLength), printFont1, Brushes.Black, 20, iHeight * iN - 6);
                iN = iN + 1;
            }
            #endregion
            #region 单据名称" 购次卡单"
            // This slip has its own title, but it shares the receipt's header, money and cashier
            // rows. It has no balance, card-item, phone, address, memo, logo or image blocks.
            strTemp = "发卡对账单";
            g.DrawString(strTemp, printFont2, Brushes.Black,
                    60, iHeight * iN - 6);
            iN = iN + 1;
            #endregion
            #region 打印单据号
            strTemp2 = "单据号: ";
            strTemp2 += strBillNumber;
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region  // 打印日期
            // Labels here carry extra spaces, so values start further right than on the receipt.
            strTemp2 = "日期:     ";
            strTemp2 += strDate;
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region // 打印会员卡号
            strTemp2 = "卡号:    ";
            strTemp2 += strCardNumber;
            strTemp2 += "    姓名:";
            strTemp2 += strMemberName;
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region // 打印卡级
            // This label ends in a full-width colon, unlike the others.
            strTemp2 = "卡级：  ";
            strTemp2 += strCardClass;
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                0, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region // 打印总计
            strTemp2 = "总金额: ";
            // A double appended to a string converts in the same way as ToString(), so the total
            // looks the same as on the receipt.
            strTemp2 = strTemp2 + fAllMoney;
            if (fExtraMoney > 0)
            {
                strTemp2 += "   免单: ";
                strTemp2 += fExtraMoney.ToString();
            }
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                0, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region // 打印实收
            strTemp2 = "应收: ";
            strTemp2 += fRealMoney.ToString();
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                0, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region // 打印付款
            //---- 打印现金
            if (fCashMoney > 0)
            {
                strTemp2 = "现金: ";
                strTemp2 += fCashMoney.ToString();
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                        0, iHeight * iN);
                iN = iN + 1;
            }
            //---- 打印银行卡
            if (fBankMoney > 0)
            {
                strTemp2 = "银行卡: ";
                strTemp2 += fBankMoney.ToString();
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                        0, iHeight * iN);
                iN = iN + 1;
            }
            //---- 打印欠费
            if (fOddMoney < 0)
            {
                // The same sign rule as on the receipt: a negative remainder prints as a positive
                // amount owed, a positive one as change, and zero as nothing.
                strTemp2 = "  欠款: ";
                strTemp2 += (0 - fOddMoney).ToString();
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                        0, iHeight * iN);
                iN = iN + 1;
            }
            //---- 打印找零
            if (fOddMoney > 0)
            {
                strTemp2 = "  找零: ";
                strTemp2 += fOddMoney.ToString();
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                        0, iHeight * iN);
                iN = iN + 1;
            }
            #endregion
            #region // 打印员工业绩
            //1
            if (strEmployee1.Length > 0&&fMoney1>0)
            {
                // Each of the four employee slots prints on its own row only when its name is
                // non-empty and its amount is positive. Skipped slots leave no gap. Name Length is
                // checked first, so a null name throws even when the amount is zero.
                strTemp2 = "销售: ";
                strTemp2 += strEmployee1;
                strTemp2 += "  业绩: ";
                strTemp2 += fMoney1.ToString();
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
                iN = iN + 1;
            }
            //2
            if (strEmployee2.Length > 0 && fMoney2 > 0)
            {
                strTemp2 = "销售: ";
                strTemp2 += strEmployee2;
                strTemp2 += "  业绩: ";
                strTemp2 += fMoney2.ToString();
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
                iN = iN + 1;
            }
            //3
            if (strEmployee3.Length > 0 && fMoney3 > 0)
            {
                strTemp2 = "销售: ";
                strTemp2 += strEmployee3;
                strTemp2 += "  业绩: ";
                strTemp2 += fMoney3.ToString();
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
                iN = iN + 1;
            }
            //4
            if (strEmployee4.Length > 0 && fMoney4 > 0)
            {
                strTemp2 = "销售: ";
                strTemp2 += strEmployee4;
                strTemp2 += "  业绩: ";
                strTemp2 += fMoney4.ToString();
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
                iN = iN + 1;
            }
            #endregion
            #region // 打印收银员
            // The cashier row is always printed.
            strTemp2 = "收银员: ";
            strTemp2 += strOperator;
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                    0, iHeight * iN);
            iN = iN + 1;
            #endregion
            
           
            // Closes with the same dotted rule, blank row and final dot as the receipt, but
            // without the extra empty row before them.
            strTemp2 = "................................................................";
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                0, iHeight * iN);
            iN = iN + 1;
            strTemp2 = "  ";
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                0, iHeight * iN);
            iN = iN + 1;
            strTemp2 = ".";
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                0, iHeight * iN + 10);
        }

        /// <summary>
        /// 打印购卡单A4
        /// </summary>
        /// <param name="g">Graphics对象</param>
        public void printContentA4(Graphics g)
        {
            #region 声明变量
            string strTemp = null;
            string strTemp2 = null;
            int iHeight = 18;                 //行高
            // Left margin added to the x position of the rows.
            int iColumn = 50;                   // 起始位置位置
            // A float, so the signature step can advance half a row.
            float iN = 1;                       //行数
            //声明字体
            Font printFont1 = new Font("宋体, 10pt",
                     10, FontStyle.Bold);
            Font printFont2 = new Font("宋体, 9pt",
                     9, FontStyle.Bold);
            Font printFont3 = new Font("宋体, 8.5pt",
                     8.5f);
            #endregion
            #region 公司名称
            // Centred against a fixed width of 40 characters rather than the row-width field: a
            // 12-character name gives x = (40 − 12) * 8 + 50 = 274. It is never split, so the name
            // must still be non-null.
            strTemp = strCompanyName;
            g.DrawString(strTemp, printFont1, Brushes.Black,
                (40 - strTemp.Length) * 8 + iColumn, iHeight * iN - 6);
            iN = iN + 1;
            #endregion
            #region 单据名称" 购次卡单"
            strTemp = "购卡单";
            g.DrawString(strTemp, printFont2, Brushes.Black,
                (40 - strTemp.Length) * 8 + iColumn, iHeight * iN - 6);
            iN = iN + 1;
            #endregion
            #region 打印单据号， 日期，操作员
            // Bill number, date and cashier share one row.
            strTemp2 = "单据号: ";
            strTemp2 += strBillNumber;
            strTemp2 += "           日期: ";
            strTemp2 += strDate;
            strTemp2 += "         收银员: ";
            strTemp2 += strOperator;
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                    2 + iColumn, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region // 打印会员卡号
            strTemp2 = "卡号:";
            strTemp2 += strCardNumber;
            strTemp2 += "           卡级:";
            strTemp2 += strCardClass;
            strTemp2 += "           姓名:";
            strTemp2 += this.strMemberName;
            // For stored-value cards, the balance is added to the end of the card row instead of
            // taking its own row.
            if (strCardType == "储值卡")
            {
                strTemp2 = strTemp2 + "           余额: ";
                strTemp2 = strTemp2 + fCardLeftMoney;
                
            }  // if(strCardType=="储值卡")
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                    2 + iColumn, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region //打印一次卡次数
            if (strCardType == "次卡")
            {
                strTemp2 = "~~~~~~~~~~~~~~~~~~~~~~~~~~本次购卡次数明细~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                    2 + iColumn, iHeight * iN);
                iN = iN + 1;
                for (int i = 0; i < dtCardTimes.Rows.Count; i++)
                {
                    // Each item with a positive count takes one row: the name at x = 52 and its
                    // count and amount at x = 230 on that same row. The name is not truncated
                    // here.
                    if (CommonMethod.stringToInt(dtCardTimes.Rows[i]["次数"].ToString()) > 0)
                    {
                        // 打印次卡名称
                        strTemp2 = dtCardTimes.Rows[i]["名称"].ToString().ToString();
                        g.DrawString(strTemp2, printFont3, Brushes.Black,
                            2 + iColumn, iHeight * iN);
                        //打印次卡有效
                        strTemp2 = "          剩余: ";
                        strTemp2 += dtCardTimes.Rows[i]["次数"].ToString();
                        strTemp2 += " 次  金额: ";
                        strTemp2 += dtCardTimes.Rows[i]["金额"].ToString();
                        g.DrawString(strTemp2, printFont3, Brushes.Black,
                            180 + iColumn, iHeight * iN);
                        iN = iN + 1;
                    }
                }
                strTemp2 = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                    2 + iColumn, iHeight * iN);
                iN = iN + 1;
            }
            #endregion
            #region // 打印总计, 应收, 2行: 总金额, 应收, 免单, 银行卡, 现金, 欠款，找零
            // All money figures share one row. The cash figure is always included, even at zero,
            // while waived, bank-card, owed and change appear only when they apply.
            strTemp2 = "总金额: ";
            strTemp2 += fAllMoney.ToString();
            strTemp2 += "    应 收: ";
            strTemp2 += fRealMoney.ToString();
            if (fExtraMoney > 0)
            {
                strTemp2 += "     免 单: ";
                strTemp2 += fExtraMoney.ToString();
            }
            if (fBankMoney > 0)
            {
                strTemp2 += "     银行卡: ";
                strTemp2 += fBankMoney.ToString();
            }
            strTemp2 += "     实收现金: ";
            strTemp2 += fCashMoney.ToString();
            if (fOddMoney < 0)
            {
                strTemp2 += "     欠款: ";
                strTemp2 += (0 - fOddMoney).ToString();
            }
            if (fOddMoney > 0)
            {
                strTemp2 +="     找零: ";
                strTemp2 += fOddMoney.ToString();
            }
            
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                iColumn, iHeight*iN);
            iN++;
            #endregion

            #region 打印 客服热线和地址

            // Phone and address share one row, and that row is used even when both are empty. With
            // only an address, the text starts with the spaces of its separator.
            strTemp2 = "";
            if (strTelNumber.Length > 0)
            {
                strTemp2 = "客服热线: " +strTelNumber ;
            }
            if (strAddress.Length > 0)
            {
                strTemp2 += "     地址: " + strAddress;     
            }
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                iColumn, iHeight * iN);
            iN++;
            #endregion

            #region // 打印备注
            // The memo prints whole on a single row, with no wrapping.
            if (strMemo.Length > 0)
            {
                strTemp2 = "备注: ";
                strTemp2 += this.strMemo;
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                iColumn, iHeight * iN);
                iN = iN + 1;
            }
            #endregion

            
            #region // 打印Logo
            //---- 打印服务理念
            strTemp = strServiceLogo;
            // The logo prints unsplit in the small regular font.
            if (strTemp.Length > 0)
            {
                strTemp2 = strTemp;
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                    iColumn, iHeight * iN);
                iN = iN + 1;
            }
            //---- 打印签名
            strTemp2 = "     顾客签名: ";
            // Drawn at x = 410, 20 units above the current row, so it sits beside the previous
            // row. With iN = 7 it lands at y = 106, and the half-row step then puts the next row
            // at y = 135.
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                    360+iColumn, iHeight * iN -20);
            iN = iN + 0.5f;
            
            #endregion
            #region 打印空行2行
            // A blank row and then a final "." 10 units below the next row; there is no dotted
            // rule in this layout.
            strTemp2 = "  ";
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                0, iHeight * iN);
            iN++;
            strTemp2 = ".";
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                0, iHeight * iN + 10);
            #endregion
        }

        /// <summary>
        /// 打印购次卡业绩分割单小票
        /// </summary>
        /// <param name="g">Graphics对象</param>
        public void printContentEmployeeA4(Graphics g)
        {
            #region 声明变量
            string strTemp = null;
            string strTemp2 = null;
            int iHeight = 18;                 //行高
            int iColumn = 50;                   // 开始位置
            int iN = 1;                       //行数
            //声明字体
            Font printFont1 = new Font("宋体, 10pt",
                     10, FontStyle.Bold);
            Font printFont2 = new Font("宋体, 9pt",
                     9, FontStyle.Bold);
            Font printFont3 = new Font("宋体, 8.5pt",
                     8.5f);
            #endregion
            #region 公司名称
            strTemp = strCompanyName;
            g.DrawString(strTemp, printFont1, Brushes.Black,
                (40 - strTemp.Length) * 8 + iColumn, iHeight * iN - 6);
            iN = iN + 1;
            #endregion
            #region 单据名称" 购次卡单"
            // A different title from the wide purchase bill, centred against the same fixed
            // 40-character width.
            strTemp = "购卡对账单";
            g.DrawString(strTemp, printFont2, Brushes.Black,
                (40 - strTemp.Length) * 8 + iColumn, iHeight * iN - 6);
            iN = iN + 1;
            #endregion
            #region 打印单据号， 日期，操作员
            strTemp2 = "单据号: ";
            strTemp2 += strBillNumber;
            strTemp2 += "           日期: ";
            strTemp2 += strDate;
            strTemp2 += "         收银员: ";
            strTemp2 += strOperator;
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                    2 + iColumn, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region // 打印会员卡号
            // The card row here never carries a balance, whatever the card type.
            strTemp2 = "卡号:";
            strTemp2 += strCardNumber;
            strTemp2 += "    卡级：  ";
            strTemp2 += strCardClass;
            strTemp2 += "    姓名:";
            strTemp2 += this.strMemberName;
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                    2 + iColumn, iHeight * iN);
            iN = iN + 1;
            #endregion
            #region // 打印总计, 应收, 2行: 总金额, 应收, 免单, 银行卡, 现金, 欠款，找零
            // The same single money row as the wide purchase bill.
            strTemp2 = "总金额: ";
            strTemp2 += fAllMoney.ToString();
            strTemp2 += "    应 收: ";
            strTemp2 += fRealMoney.ToString();
            if (fExtraMoney > 0)
            {
                strTemp2 += "     免 单: ";
                strTemp2 += fExtraMoney.ToString();
            }
            if (fBankMoney > 0)
            {
                strTemp2 += "     银行卡: ";
                strTemp2 += fBankMoney.ToString();
            }
            strTemp2 += "     实收现金: ";
            strTemp2 += fCashMoney.ToString();
            if (fOddMoney < 0)
            {
                strTemp2 += "     欠款: ";
                strTemp2 += (0 - fOddMoney).ToString();
            }
            if (fOddMoney > 0)
            {
                strTemp2 += "     找零: ";
                strTemp2 += fOddMoney.ToString();
            }

            g.DrawString(strTemp2, printFont3, Brushes.Black,
                iColumn, iHeight * iN);
            iN++;
            #endregion
            #region // 打印员工业绩
            // Starts empty so that the length check below can tell whether any employee slot was
            // added.
            strTemp2 = "";
            //1
            if (strEmployee1.Length > 0 && fMoney1 > 0)
            {
                // Slot 1 starts without a leading separator. Slots 2–4 prefix two spaces, so if
                // slot 1 is skipped the row begins with spaces.
                strTemp2 = "销售: ";
                strTemp2 += strEmployee1;
                strTemp2 += "  业绩: ";
                strTemp2 += fMoney1.ToString();
            }
            //2
            if (strEmployee2.Length > 0 && fMoney2 > 0)
            {
                strTemp2 += "  销售: ";
                strTemp2 += strEmployee2;
                strTemp2 += "  业绩: ";
                strTemp2 += fMoney2.ToString();
            }
            //3
            if (strEmployee3.Length > 0 && fMoney3 > 0)
            {
                strTemp2 += "  销售: ";
                strTemp2 += strEmployee3;
                strTemp2 += "  业绩: ";
                strTemp2 += fMoney3.ToString();
            }
            //4
            if (strEmployee4.Length > 0 && fMoney4 > 0)
            {
                strTemp2 += "  销售: ";
                strTemp2 += strEmployee4;
                strTemp2 += "  业绩: ";
                strTemp2 += fMoney4.ToString();
            }
            // An empty string, or one made only of spaces, fails this test. Any added slot is much
            // longer than 3 characters after trimming, so the row prints exactly when at least one
            // slot qualified.
            if (strTemp2.Trim().Length > 3)
            {
                g.DrawString(strTemp2, printFont3, Brushes.Black,
                    2 + iColumn, iHeight * iN);
                iN = iN + 1;
            }
            #endregion

            #region 打印空行2行
            // A blank row and a final "." end the wide slip in the same way as the wide purchase
            // bill.
            strTemp2 = "  ";
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                0, iHeight * iN);
            iN++;
            strTemp2 = ".";
            g.DrawString(strTemp2, printFont3, Brushes.Black,
                0, iHeight * iN + 10);
            #endregion
        }
    }
}
