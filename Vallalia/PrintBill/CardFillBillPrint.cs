/*
 * Draws a stored-value or times-card top-up bill onto a Graphics surface in one of four layouts: a
 * narrow customer bill, a narrow reconciliation bill with salesperson lines, and wide A4 versions
 * of both. Callers load the bill through write-only properties and then call one print method with
 * the Graphics to draw on. Each method places text top-down at y = 18 × row, advancing the row
 * counter only when something is drawn, so skipped optional lines leave no gap. Fields persist
 * between calls, so one instance can print several layouts of the same bill.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;

namespace Vallalia.PrintBill
{
    /// <summary>
    /// Holds every bill value in private fields set only through the setters below; nothing is read
    /// back out. String fields read through .Length (company name, phone, address, memo, service
    /// message, employees) must be non-null before a method that uses them runs, or a
    /// NullReferenceException is thrown.
    /// </summary>
    public class CardFillBillPrint
    {
        string strCompanyName;        //公司名称
        string strBillNumber;        //单据号
        /// <summary>
        /// Characters per line on the narrow layouts; it decides when the company name and service
        /// message split into two lines and the chunk size for wrapping address and memo. It must
        /// be positive before printContent runs with a non-empty address or memo, because it is the
        /// divisor there.
        /// </summary>
        int iPrintMaxNameLength;        //打印最大字符数量
        string strDate;        //日期
        string strMemberName;        //姓名
        string strCardClass;        //卡级
        double fAllMoney;        //总金额
        double fRealMoney;        //应收
        double fExtraMoney;        //免单
        double fCardMoney;        //支出款
        double fBankMoney;        //银行卡
        double fCashMoney;        //现金
        /// <summary>
        /// Its sign chooses the closing line: negative prints as debt using the absolute value,
        /// positive prints as change, and zero prints neither.
        /// </summary>
        double fOddMoney;        //找零
        double fCardLeftMoney;        //储值卡余额
        double fCardFillMoney;        //储值卡充入金额
        int iCardPoint;        //积分
        string strCardNumber;        //卡号
        /// <summary>
        /// Compared against two literal card-type values; any other value prints neither the
        /// balance line nor the times-card detail block.
        /// </summary>
        string strCardType;        //卡类别
        /// <summary>
        /// Read only when the card type is the times card, and then it must be non-null; columns
        /// are read by name: 名称, 充次数, 金额 and 余次.
        /// </summary>
        DataTable dtCardTimes;        //次卡
        string strOperator;        //操作者
        string strTelNumber;        //电话
        string strAddress;        //地址
        string strMemo;        //备注
        string strServiceLogo;        //服务寄语
        //销售人
        string strEmployee1, strEmployee2, strEmployee3, strEmployee4;
        double fMoney1, fMoney2, fMoney3, fMoney4;
        //账单二维码
        System.Drawing.Image imgCode;

        #region 属性
        /// <summary>
        /// Setter-only properties; every value a print method needs must be assigned before that
        /// method is called.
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
        public double CardFillMoney { set { fCardFillMoney = value; } }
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
        public double Money1 { set { fMoney1 = value; } }
        public double Money2 { set { fMoney2 = value; } }
        public double Money3 { set { fMoney3 = value; } }
        public double Money4 { set { fMoney4 = value; } }
        public Image ImgCode { set { imgCode = value; } }
        
        #endregion
        public CardFillBillPrint()
        {
        }

        /// <summary>
        /// Narrow customer bill: header, card details, card-type block, payment lines, contact,
        /// memo, signature, service message, optional QR image and a trailing tail, each on its own
        /// row.
        /// </summary>
        public void printContent(System.Drawing.Graphics g)
        {
            string strTemp = null;
            string strLine = null;
            // Row 1 starts at y = 18; header lines subtract 6 to sit slightly higher, body lines
            // use 18 × row directly.
            int iLineH = 18;        //行距
            int iRow = 1;        //行号

            // Bold 10 is used for the company name and a split service message, bold 9 for the
            // bill title, regular 8.5 for all body lines.
            System.Drawing.Font drawFontB = new System.Drawing.Font("宋体, 10pt", 10, FontStyle.Bold);
            System.Drawing.Font drawFontB1 = new System.Drawing.Font("宋体, 9pt", 9, FontStyle.Bold);
            System.Drawing.Font drawFontSmall = new System.Drawing.Font("宋体, 8.5pt", 8.5f);

            //公司名称
            strTemp = strCompanyName;
            // A name that fits (length ≤ max) is indented by 8 units per unused character, so with
            // max 16 and a 10-character name x = (16 − 10) × 8 = 48. A longer name splits into the
            // first max characters at x = 1 and the rest at x = 20, still on only two lines
            // however long it is.
            if (strTemp.Length < iPrintMaxNameLength + 1)
            {
                g.DrawString(strTemp, drawFontB, Brushes.Black, (iPrintMaxNameLength - (strTemp).Length) * 8, iLineH * iRow - 6);
                iRow += 1;
            }
            else
            {
                //名称分二行显示
                g.DrawString(strTemp.Substring(0, iPrintMaxNameLength), drawFontB, Brushes.Black, 1, iLineH * iRow - 6);
                iRow += 1;
                g.DrawString(strTemp.Substring(iPrintMaxNameLength, strTemp.Length - iPrintMaxNameLength), drawFontB, Brushes.Black, 20, iLineH * iRow - 6);
                iRow += 1;
            }
            //单据类别
            strTemp = "充值单";
            // The bill title is drawn at a fixed x of 60 regardless of the name width.
            g.DrawString(strTemp, drawFontB1, Brushes.Black, 60, iLineH * iRow - 6);
            iRow += 1;
            //单据号
            strLine = "单据号: ";
            strLine = strLine + strBillNumber;
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            //日期
            strLine = "日期:";
            strLine = strLine + strDate;
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            //卡号,姓名
            strLine = "卡号:" + strCardNumber + "  姓名:"+strMemberName;
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            //卡级
            strLine = "卡级:";
            strLine = strLine + strCardClass;
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            //储值卡
            if (strCardType == "储值卡")
            {
                // Amounts are appended with default double formatting, so 100 shows as "100" and
                // 12.5 as "12.5".
                strLine = "充入金额: ";
                strLine = strLine + fCardFillMoney;
                strLine = strLine + "  余额: ";
                strLine = strLine + fCardLeftMoney;
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
            }
            //次卡
            int i;
            // Times-card block: a header rule, one name row plus one detail row for each item
            // charged this time, then a closing rule.
            if (strCardType == "次卡")
            {
                strLine = "~~~~本次充入次数明细~~~~~~~";
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
                for (i = 0; i < dtCardTimes.Rows.Count; i++)
                {
                    // Rows whose charged count converts to 0 are skipped entirely, so only items
                    // actually topped up appear.
                    if (CommonMethod.stringToInt(dtCardTimes.Rows[i]["充次数"].ToString()) != 0)
                    {
                        // Item names are cut to 14 characters to fit the narrow paper.
                        if (dtCardTimes.Rows[i]["名称"].ToString().Length > 14)
                            strLine = dtCardTimes.Rows[i]["名称"].ToString().Substring(0, 14);
                        else
                            strLine = dtCardTimes.Rows[i]["名称"].ToString().ToString();
                        g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                        iRow += 1;
                        strLine = "    充入: ";
                        strLine += dtCardTimes.Rows[i]["充次数"].ToString();
                        strLine += "次  金额: ";
                        strLine += dtCardTimes.Rows[i]["金额"].ToString();
                        strLine += "   余: ";
                        // The remaining count shown is the charged count plus the 余次 column value,
                        // e.g. charged 5 with 余次 3 prints "余: 8次".
                        strLine += (CommonMethod.stringToInt(dtCardTimes.Rows[i]["充次数"].ToString()) + CommonMethod.stringToInt(dtCardTimes.Rows[i]["余次"].ToString())).ToString();
                        strLine += "次";
                        g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                        iRow += 1;
                    }
                }
                strLine = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
            }
            //总金额
            strLine = "总金额: ";
            strLine += fAllMoney.ToString();
            // The waiver is appended to the total line only when positive.
            if (fExtraMoney > 0)
            {
                strLine += "   免单: ";
                strLine += fExtraMoney.ToString();
            }
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            //应收
            strLine = "应收: ";
            strLine += fRealMoney.ToString();
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            //现金
            if (fCashMoney > 0)
            {
                // Cash is printed only when positive; a bank-card-only payment shows no cash line.
                strLine = "现金: ";
                strLine += fCashMoney.ToString();
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
            }
            //银行卡
            if (fBankMoney > 0)
            {
                strLine = "银行卡: ";
                strLine += fBankMoney.ToString();
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
            }
            //找零或欠款
            if (fOddMoney < 0)
            {
                // A negative value is negated for display, so −20 prints as "欠款: 20".
                strLine = "  欠款: ";
                strLine += (0 - fOddMoney).ToString();
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
            }
            // Separate test rather than else, so zero prints neither debt nor change.
            if (fOddMoney > 0)
            {
                strLine = "  找零: ";
                strLine += fOddMoney.ToString();
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
            }
            //操作者
            strLine = "收银员: ";
            strLine += strOperator;
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            //热线
            if (strTelNumber.Length > 0)
            {
                // The phone line appears only when the number is non-empty.
                strLine = "客服热线: ";
                strLine += strTelNumber;
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
            }
            //地址
            if (strAddress.Length > 0)
            {
                strLine = "地址: ";
                // The label is drawn without advancing the row, so the first address chunk lands
                // beside it at x = 30.
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                string sAddress = strAddress;
                int sNum = 0;
                int sNumOdd = 0;
                // Splits the address into full chunks plus a remainder: with max 16 and 40
                // characters, sNum = 2 and sNumOdd = 8 give lines of 16, 16 and 8; with exactly 32
                // characters only two lines print.
                sNum = sAddress.Length / iPrintMaxNameLength;
                sNumOdd = sAddress.Length % iPrintMaxNameLength;
                for (int j = 0; j < sNum; j++)
                {
                    strLine = sAddress.Substring(j * iPrintMaxNameLength, iPrintMaxNameLength);
                    g.DrawString(strLine, drawFontSmall, Brushes.Black, 30, iLineH * iRow);
                    iRow += 1;
                }
                if (sNumOdd > 0)
                {
                    // The leftover characters start right after the last full chunk.
                    strLine = sAddress.Substring(sNum * iPrintMaxNameLength, sNumOdd);
                    g.DrawString(strLine, drawFontSmall, Brushes.Black, 30, iLineH * iRow);
                    iRow += 1;
                }
            }
            //备注
            if (strMemo.Length > 0)
            {
                // The memo uses the same label-then-wrapped-chunks scheme as the address.
                strLine = "备注: ";
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                int sNum = 0;
                int sNumOdd = 0;
                // Same arithmetic as the address: a 20-character memo with max 16 prints a
                // 16-character line and a 4-character line.
                sNum = strMemo.Length / iPrintMaxNameLength;
                sNumOdd = strMemo.Length % iPrintMaxNameLength;
                for (int j = 0; j < sNum; j++)
                {
                    strLine = strMemo.Substring(j * iPrintMaxNameLength, iPrintMaxNameLength);
                    g.DrawString(strLine, drawFontSmall, Brushes.Black, 30, iLineH * iRow);
                    iRow += 1;
                }
                if (sNumOdd > 0)
                {
                    strLine = strMemo.Substring(sNum * iPrintMaxNameLength, sNumOdd);
                    g.DrawString(strLine, drawFontSmall, Brushes.Black, 30, iLineH * iRow);
                    iRow += 1;
                }
            }
            //顾客签名
            strLine = "顾客签名: ";
            // The signature label always prints and takes a row of its own.
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            //服务寄语
            strTemp = strServiceLogo;
            if (strTemp.Length > 0)
            {
                // A short message is drawn in bold 9 at x = 10; a long one splits at max
                // characters into two bold 10 lines.
                if (strTemp.Length < iPrintMaxNameLength + 1)
                {
                    g.DrawString(strTemp, drawFontB1, Brushes.Black, 10, iLineH * iRow);
                    iRow += 1;
                }
                else
                {
                    //名称分二行显示
                    g.DrawString(strTemp.Substring(0, iPrintMaxNameLength), drawFontB, Brushes.Black, 10, iLineH * iRow);
                    iRow += 1;
                    g.DrawString(strTemp.Substring(iPrintMaxNameLength, strTemp.Length - iPrintMaxNameLength), drawFontB, Brushes.Black, 10, iLineH * iRow);
                    iRow += 1;
                }
            }
            //二维码
            if (imgCode != null)
            {
                // The image is scaled from its full pixel size into a 144 × 144 square (18 × 8) at
                // the current row, then the row skips 8 to clear it.
                g.DrawImage(imgCode, new System.Drawing.Rectangle(0, System.Convert.ToInt16(iLineH * iRow), System.Convert.ToInt16(iLineH * 8), System.Convert.ToInt16(iLineH * 8)), new System.Drawing.Rectangle(0, 0, imgCode.Width, imgCode.Height), GraphicsUnit.Pixel);
                iRow = iRow + 8;
            }
            // One blank row is left before the tail whether or not an image was drawn.
            iRow += 1;
            //尾部
            strLine = "................................................................";
            // A dotted separator marks the end of the bill content.
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            strLine = "  ";
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            // The final dot sits 10 units below the blank row, so the drawn area ends past the
            // last content line.
            strLine = ".";
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow + 10);
        }
        /// <summary>
        /// 对账单
        /// </summary>
        /// <param name="g"></param>
        public void printContentEmployee(System.Drawing.Graphics g)
        {
            // Narrow reconciliation bill: same header and payment lines as printContent, without
            // the card-type blocks, contact, memo, signature or image, plus up to four salesperson
            // lines before the cashier.
            string strTemp = null;
            string strLine = null;
            int iLineH = 18;        //行距
            int iRow = 1;        //行号

            // Same three fonts as printContent, used the same way for header, title and body.
            System.Drawing.Font drawFontB = new System.Drawing.Font("宋体, 10pt", 10, FontStyle.Bold);
            System.Drawing.Font drawFontB1 = new System.Drawing.Font("宋体, 9pt", 9, FontStyle.Bold);
            System.Drawing.Font drawFontSmall = new System.Drawing.Font("宋体, 8.5pt", 8.5f);

            //公司名称
            strTemp = strCompanyName;
            // Same centering and two-line split rule for the company name as printContent.
            if (strTemp.Length < iPrintMaxNameLength + 1)
            {
                g.DrawString(strTemp, drawFontB, Brushes.Black, (iPrintMaxNameLength - (strTemp).Length) * 8, iLineH * iRow - 6);
                iRow += 1;
            }
            else
            {
                //名称分二行显示
                g.DrawString(strTemp.Substring(0, iPrintMaxNameLength), drawFontB, Brushes.Black, 1, iLineH * iRow - 6);
                iRow += 1;
                g.DrawString(strTemp.Substring(iPrintMaxNameLength, strTemp.Length - iPrintMaxNameLength), drawFontB, Brushes.Black, 20, iLineH * iRow - 6);
                iRow += 1;
            }
            //单据类别
            strTemp = "充值对账单";
            // The title is drawn at the same fixed x of 60 as the customer bill.
            g.DrawString(strTemp, drawFontB1, Brushes.Black, 60, iLineH * iRow - 6);
            iRow += 1;
            //单据号
            strLine = "单据号: ";
            strLine = strLine + strBillNumber;
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            //日期
            strLine = "日期:     ";
            strLine = strLine + strDate;
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            //卡号,姓名
            strLine = "卡号:    " + strCardNumber + "    姓名:" + strMemberName;
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            //卡级
            strLine = "卡级：  ";
            strLine = strLine + strCardClass;
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            //总金额
            strLine = "总金额: ";
            // Concatenating the double directly gives the same text as ToString.
            strLine = strLine + fAllMoney;
            if (fExtraMoney > 0)
            {
                strLine += "   免单: ";
                strLine += fExtraMoney.ToString();
            }
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            //应收
            strLine = "应收: ";
            strLine += fRealMoney.ToString();
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            //现金
            if (fCashMoney > 0)
            {
                strLine = "现金: ";
                strLine += fCashMoney.ToString();
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
            }
            //银行卡
            if (fBankMoney > 0)
            {
                strLine = "银行卡: ";
                strLine += fBankMoney.ToString();
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
            }
            //找零或欠款
            if (fOddMoney < 0)
            {
                // Same sign rule as printContent: negative prints as debt with its absolute value.
                strLine = "  欠款: ";
                strLine += (0 - fOddMoney).ToString();
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
            }
            if (fOddMoney > 0)
            {
                strLine = "  找零: ";
                strLine += fOddMoney.ToString();
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
            }
            //员工
            if (strEmployee1.Length > 0 && fMoney1 > 0)
            {
                // Each salesperson pair is tested on its own, so gaps are closed: if only pairs 1
                // and 3 qualify they print on consecutive rows.
                strLine = "销售: ";
                strLine += strEmployee1;
                strLine += "  业绩: ";
                strLine += fMoney1.ToString();
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
            }
            // Pair 2 prints even when pair 1 was skipped.
            if (strEmployee2.Length > 0 && fMoney2 > 0)
            {
                strLine = "销售: ";
                strLine += strEmployee2;
                strLine += "  业绩: ";
                strLine += fMoney2.ToString();
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
            }
            if (strEmployee3.Length > 0 && fMoney3 > 0)
            {
                strLine = "销售: ";
                strLine += strEmployee3;
                strLine += "  业绩: ";
                strLine += fMoney3.ToString();
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
            }
            if (strEmployee4.Length > 0 && fMoney4 > 0)
            {
                strLine = "销售: ";
                strLine += strEmployee4;
                strLine += "  业绩: ";
                strLine += fMoney4.ToString();
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
                iRow += 1;
            }
            //操作者
            strLine = "收银员: ";
            // The cashier line follows the salesperson lines and always prints.
            strLine += strOperator;
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;

            //尾部
            strLine = "................................................................";
            // The tail matches printContent: separator, blank row and a dot 10 units lower.
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            strLine = "  ";
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            strLine = ".";
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow + 10);
        }
        //A4纸
        public void printContentA4(System.Drawing.Graphics g)
        {
            // A4 customer bill: the same content as printContent packed into fewer, wider rows
            // shifted right by a 50-unit margin, with no line splitting or wrapping.
            string strTemp = null;
            string strLine = null;
            int iLineH = 18;        //行距
            // Left margin added to every body x position; the final tail lines ignore it.
            int iLeft = 50;
            // Float so the row can advance by half a row near the signature.
            float iRow = 1;        //行号

            System.Drawing.Font drawFontB = new System.Drawing.Font("宋体, 10pt", 10, FontStyle.Bold);
            System.Drawing.Font drawFontB1 = new System.Drawing.Font("宋体, 9pt", 9, FontStyle.Bold);
            System.Drawing.Font drawFontSmall = new System.Drawing.Font("宋体, 8.5pt", 8.5f);

            //公司名称
            strTemp = strCompanyName;
            // Centers on an assumed 40-character width: a 12-character name gets x = (40 − 12) × 8
            // + 50 = 274; a name over 40 characters moves left of the margin instead of splitting.
            g.DrawString(strTemp, drawFontB, Brushes.Black, (40 - (strTemp).Length) * 8 + iLeft, iLineH * iRow - 6);
            iRow+=1;
            //单据类别
            strTemp = "充值单";
            // The title uses the same centering formula, so its x depends on its own length.
            g.DrawString(strTemp, drawFontB1, Brushes.Black, (40 - (strTemp).Length) * 8 + iLeft, iLineH * iRow - 6);
            iRow += 1;
            //单据号
            strLine = "单据号: ";
            // Bill number, date and cashier share one row here instead of three.
            strLine = strLine + strBillNumber;
            strLine = strLine + "           日期: ";
            strLine = strLine + strDate;
            strLine = strLine + "         收银员: ";
            strLine = strLine + strOperator;
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 2 + iLeft, iLineH * iRow);
            iRow+=1;
            //卡号
            strLine = "卡号:" + strCardNumber;
            //卡级
            strLine = strLine + "           卡级:";
            strLine = strLine + strCardClass;
            //姓名
            strLine = strLine + "           姓名:";
            strLine = strLine + strMemberName;
            //储值卡
            if (strCardType == "储值卡")
            {
                // Fill amount and balance are appended to the card row rather than printed on a
                // row of their own.
                strLine = strLine + "           充入金额: ";
                strLine = strLine + fCardFillMoney;
                strLine = strLine + "          余额: ";
                strLine = strLine + fCardLeftMoney;
            }
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 2 + iLeft, iLineH * iRow);
            iRow+=1;
            //次卡
            int i;
            // The A4 times-card block draws each item name at the left and the detail at x = 230
            // on the same row, so each item takes one row.
            if (strCardType == "次卡")
            {
                strLine = "~~~~~~~~~~~~~~~~~~~~~~~~~~本次充入次数明细~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 2 + iLeft, iLineH * iRow);
                iRow+=1;
                for (i = 0; i < dtCardTimes.Rows.Count; i++)
                {
                    // Items with a zero charged count are skipped, as in printContent.
                    if (CommonMethod.stringToInt(dtCardTimes.Rows[i]["充次数"].ToString()) != 0)
                    {
                        strLine = dtCardTimes.Rows[i]["名称"].ToString().ToString();
                        g.DrawString(strLine, drawFontSmall, Brushes.Black, 2 + iLeft, iLineH * iRow);
                        strLine += "    充入: ";
                        strLine += dtCardTimes.Rows[i]["充次数"].ToString();
                        strLine += " 次  金额: ";
                        strLine += dtCardTimes.Rows[i]["金额"].ToString();
                        strLine += "   余: ";
                        // Remaining count is charged count plus the 余次 value, e.g. 5 + 3 prints
                        // "余: 8次".
                        strLine += (CommonMethod.stringToInt(dtCardTimes.Rows[i]["充次数"].ToString()) + CommonMethod.stringToInt(dtCardTimes.Rows[i]["余次"].ToString())).ToString();
                        strLine += "次";
                        g.DrawString(strLine, drawFontSmall, Brushes.Black, 180 + iLeft, iLineH * iRow);
                        iRow+=1;
                    }
                }
                strLine = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 2 + iLeft, iLineH * iRow);
                iRow+=1;
            }

            //总金额
            strLine = "总金额: ";
            // All amounts go on one row; unlike the narrow bill, cash is always printed, even when
            // it is 0.
            strLine += fAllMoney.ToString();
            strLine += "    应 收: ";
            strLine += fRealMoney.ToString();
            if (fExtraMoney > 0)
            {
                strLine += "     免 单: ";
                strLine += fExtraMoney.ToString();
            }
            //银行卡
            if (fBankMoney > 0)
            {
                strLine += "     银行卡: ";
                strLine += fBankMoney.ToString();
            }
            //现金
            strLine += "     实收现金: ";
            strLine += fCashMoney.ToString();
            //找零或欠款
            if (fOddMoney < 0)
            {
                strLine += "     欠款: ";
                strLine += (0 - fOddMoney).ToString();
            }
            if (fOddMoney > 0)
            {
                strLine += "     找零: ";
                strLine += fOddMoney.ToString();
            }
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0 + iLeft, iLineH * iRow);
            iRow+=1;

            // Reset so the contact row does not start from the amount text when no phone number is
            // set; if phone and address are both empty an empty string is drawn and the row still
            // advances.
            strLine = "";
            //热线
            if (strTelNumber.Length > 0)
            {
                strLine = "客服热线: ";
                strLine += strTelNumber;
            }
            //地址
            if (strAddress.Length > 0)
            {
                // Appended to the phone text, so without a phone the row starts with leading
                // spaces.
                strLine += "     地址: ";
                strLine += strAddress;
            }
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0 + iLeft, iLineH * iRow);
            iRow+=1;
            //备注
            if (strMemo.Length > 0)
            {
                strLine = "备注: ";
                // Memo and service message print in full on one row each, only when non-empty.
                strLine += strMemo;
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0 + iLeft, iLineH * iRow);
                iRow+=1;
            }
            //服务寄语
            strTemp = strServiceLogo;
            if (strTemp.Length > 0)
            {
                strLine = strTemp;
                // The service message uses the small body font here, not bold.
                g.DrawString(strLine, drawFontSmall, Brushes.Black, 0 + iLeft, iLineH * iRow);
                iRow+=1;
            }

            // Drawn at x = 410 and 20 units above the current row, which places it on the right
            // side of the previous printed row.
            g.DrawString("     顾客签名: ", drawFontSmall, Brushes.Black, 360 + iLeft, iLineH * iRow - 20);
            // Only half a row is added, so the tail sits closer to the content.
            iRow += (float)0.5;
            //尾部
            strLine = "  ";
            // Tail lines use x = 0, outside the left margin.
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow+=1;
            strLine = ".";
            // The dot is 10 units below its row and marks the bottom of the drawn area.
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow + 10);
        }
        /// <summary>
        /// 对账单
        /// </summary>
        /// <param name="g"></param>
        public void printContentEmployeeA4(System.Drawing.Graphics g)
        {
            // A4 reconciliation bill: header, combined bill row, card row and amounts row like
            // printContentA4, then all qualifying salesperson pairs on a single row.
            string strTemp = null;
            string strLine = null;
            int iLineH = 18;        //行距
            int iLeft = 50;
            int iRow = 1;        //行号

            System.Drawing.Font drawFontB = new System.Drawing.Font("宋体, 10pt", 10, FontStyle.Bold);
            System.Drawing.Font drawFontB1 = new System.Drawing.Font("宋体, 9pt", 9, FontStyle.Bold);
            System.Drawing.Font drawFontSmall = new System.Drawing.Font("宋体, 8.5pt", 8.5f);

            //公司名称
            strTemp = strCompanyName;
            // Same 40-character centering formula as printContentA4.
            g.DrawString(strTemp, drawFontB, Brushes.Black, (40 - (strTemp).Length) * 8 + iLeft, iLineH * iRow - 6);
            iRow+=1;
            //单据类别
            strTemp = "充值对账单";
            g.DrawString(strTemp, drawFontB1, Brushes.Black, (40 - (strTemp).Length) * 8 + iLeft, iLineH * iRow - 6);
            iRow += 1;
            //单据号
            strLine = "单据号: ";
            strLine = strLine + strBillNumber;
            strLine = strLine + "           日期: ";
            strLine = strLine + strDate;
            strLine = strLine + "         收银员: ";
            strLine = strLine + strOperator;
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 2 + iLeft, iLineH * iRow);
            iRow+=1;
            //卡号
            strLine = "卡号:" + strCardNumber;
            //卡级
            strLine += "    卡级：  ";
            strLine = strLine + strCardClass;
            //姓名
            strLine = strLine + "    姓名:";
            strLine = strLine + strMemberName;
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 2 + iLeft, iLineH * iRow);
            iRow+=1;
            //总金额
            strLine = "总金额: ";
            strLine += fAllMoney.ToString();
            strLine += "    应 收: ";
            strLine += fRealMoney.ToString();
            // Waiver and bank-card amounts are inserted only when positive; cash is always shown.
            if (fExtraMoney > 0)
            {
                strLine += "     免 单: ";
                strLine += fExtraMoney.ToString();
            }
            //银行卡
            if (fBankMoney > 0)
            {
                strLine += "     银行卡: ";
                strLine += fBankMoney.ToString();
            }
            //现金
            strLine += "     实收现金: ";
            strLine += fCashMoney.ToString();
            //找零或欠款
            if (fOddMoney < 0)
            {
                strLine += "     欠款: ";
                strLine += (0 - fOddMoney).ToString();
            }
            if (fOddMoney > 0)
            {
                strLine += "     找零: ";
                strLine += fOddMoney.ToString();
            }
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0 + iLeft, iLineH * iRow);
            iRow+=1;
            //员工
            string sLine = "";
            if (strEmployee1.Length > 0 && fMoney1 > 0)
            {
                sLine = "销售: ";
                sLine += strEmployee1;
                sLine += "  业绩: ";
                sLine += fMoney1.ToString();
            }
            if (strEmployee2.Length > 0 && fMoney2 > 0)
            {
                sLine += "  销售: ";
                sLine += strEmployee2;
                sLine += "  业绩: ";
                sLine += fMoney2.ToString();
            }
            if (strEmployee3.Length > 0 && fMoney3 > 0)
            {
                sLine += "  销售: ";
                sLine += strEmployee3;
                sLine += "  业绩: ";
                sLine += fMoney3.ToString();
            }
            if (strEmployee4.Length > 0 && fMoney4 > 0)
            {
                sLine += "  销售: ";
                sLine += strEmployee4;
                sLine += "  业绩: ";
                sLine += fMoney4.ToString();
            }
            // An empty string trims to length 0, so the row is drawn and advanced only when at
            // least one pair was appended.
            if (sLine.Trim().Length > 3)
            {
                g.DrawString(sLine, drawFontSmall, Brushes.Black, 2 + iLeft, iLineH * iRow);
                iRow+=1;
            }
            //尾部
            strLine = "  ";
            // No separator line is drawn in this layout; the tail is just a blank row and a dot.
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow);
            iRow += 1;
            strLine = ".";
            g.DrawString(strLine, drawFontSmall, Brushes.Black, 0, iLineH * iRow + 10);
        }
    }
}
