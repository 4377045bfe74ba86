/*
 * Converts strings to int, double or bool, and returns 0 or false when the conversion throws for
 * any reason.
 */
using System;

namespace Vallalia.PrintBill
{
    public class CommonMethod
    {
        public CommonMethod()
        {

        }

        /// <summary>
        /// A null input gives 0 through Convert, and text such as "abc" or "3000000000" is caught
        /// and also gives 0.
        /// </summary>
        public static int stringToInt(string strValue)
        {
            try
            {
                return Convert.ToInt32(strValue);
            }
            catch
            {
                return 0;
            }
        }

        public static double stringToSingle(string strValue)
        {
            try
            {
                return Convert.ToDouble(strValue);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Only "true" or "false" in any letter case parse, so "1" or "yes" gives false.
        /// </summary>
        public static bool stringToBoolean(string strValue)
        {
            try
            {
                return Convert.ToBoolean(strValue);
            }
            catch
            {
                return false;
            }
        }


    }
}
