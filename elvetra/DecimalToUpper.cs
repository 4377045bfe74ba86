/*
 * Turns a decimal amount into capital Chinese numerals for receipts. The yuan digits are read in
 * four-digit sections with unit and section words, then jiao and fen are added, and the text ends
 * with 整 when there are no fen.
 */
using System;

namespace elvetra
{
	/// <summary>
	/// DecimalToUpper 金额转换为中文大写（收银票据写法，如：壹仟零伍元叁角整）。
	/// </summary>
	public class DecimalToUpper
	{
		private static readonly string[] strNumber = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
		private static readonly string[] strUnit = { "", "拾", "佰", "仟" };
		private static readonly string[] strSection = { "", "万", "亿", "万亿" };

		public DecimalToUpper()
		{
		}

		/// <summary>
		/// 把金额（元，保留到分）转换为中文大写
		/// </summary>
		/// <param name="money">金额</param>
		/// <returns>中文大写金额</returns>
		public string ToUpper(decimal money)
		{
			// Rounds half away from zero to whole fen, e.g. 2.345 becomes 235; the sign is dropped
			// here and restored on return.
			long lFen = Math.Abs((long)Math.Round(money * 100, MidpointRounding.AwayFromZero));
			string strYuan = (lFen / 100).ToString();
			int iJiao = (int)(lFen / 10 % 10);
			int iFen = (int)(lFen % 10);
			string strResult = "";
			bool bZero = false;
			//整数部分：每四位一节，节内的零只读一个，节尾的零不读
			for (int i = 0; i < strYuan.Length; i++)
			{
				int iPos = strYuan.Length - 1 - i;
				int iDigit = strYuan[i] - '0';
				if (iDigit == 0)
					bZero = true;
				else
				{
					if (bZero)
						strResult += strNumber[0];
					bZero = false;
					strResult += strNumber[iDigit] + strUnit[iPos % 4];
				}
				// A section word is written only when its four digits are not all zero, so
				// 100000000 gives 壹亿元整 with no 万.
				if (iPos % 4 == 0 && iPos > 0 && strYuan.Substring(Math.Max(0, i - 3), Math.Min(4, i + 1)).Trim('0') != "")
					strResult += strSection[iPos / 4];
			}
			if (strResult != "")
				strResult += "元";
			//小数部分：到元或角为止的写“整”
			if (iJiao > 0)
				strResult += strNumber[iJiao] + "角";
			else if (iFen > 0 && strResult != "")
				strResult += strNumber[0];
			if (iFen > 0)
				strResult += strNumber[iFen] + "分";
			else if (strResult == "")
				strResult = "零元整";
			else
				strResult += "整";
			// 负 is added only for a nonzero result, so -0.001 gives 零元整.
			return (money < 0 && lFen != 0 ? "负" : "") + strResult;
		}
	}
}
