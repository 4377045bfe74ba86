/*
 * Computes commission amounts for a service line or a product line from a rule code, a money
 * amount, a count, a per-item commission value and multiplier rates. Each method starts from zero
 * and runs at most one rule branch, and the rule branches round with Math.Round to two decimals.
 * An unrecognized rule code returns 0. The class holds no state, so calls can be made in any
 * order.
 */
using System;

namespace Vallalia.Common
{
	public class DeductRules
	{
		public DeductRules()
		{
		}

        //获得服务提成
        public double GetServiceDeduct(string sRulesNumber, double dServiceMoney,
                                     double dServiceTimes, double dServiceDeduct,
                                     double dEmployeeDeductRate, double dCardDeductRate,
                                     double dServiceNameDeduct,string sName)
        {
            
            double dDeduct = 0;
            
            //标准提成
            if (sRulesNumber == "0")
            {
                // A commission value below 1 is used as a fraction of the money, otherwise as a
                // fixed amount per time; e.g. money 200, value 0.1 and employee rate 1 give 20,
                // while value 15 with 3 times gives 45.
                if (dServiceDeduct < 1)
                    dDeduct = dServiceMoney * dServiceDeduct * dEmployeeDeductRate;
                else
                    dDeduct = dServiceDeduct * dServiceTimes * dEmployeeDeductRate;

                // The card rate is applied and rounded before the named-service bonus is added, so
                // in rule 0 the bonus is neither scaled by the card rate nor rounded.
                dDeduct = System.Math.Round(dDeduct * dCardDeductRate, 2);

                if (sName == "是")
                    dDeduct = dDeduct + dServiceNameDeduct * dServiceTimes;
            }

            //点单提成
            if (sRulesNumber == "1")
            {
                // When sName is "是", the named-service commission replaces the ordinary one rather
                // than adding to it, using the same below-1 fraction test.
                if (sName == "是")
                {
                    if (dServiceNameDeduct < 1)
                        dDeduct = dServiceMoney * dServiceNameDeduct * dEmployeeDeductRate;
                    else
                        dDeduct = dServiceNameDeduct * dServiceTimes * dEmployeeDeductRate;
                }
                else
                {
                    if (dServiceDeduct < 1)
                        dDeduct = dServiceMoney * dServiceDeduct * dEmployeeDeductRate;
                    else
                        dDeduct = dServiceDeduct * dServiceTimes * dEmployeeDeductRate;
                }
                dDeduct = System.Math.Round(dDeduct * dCardDeductRate, 2);
            }
                
            //项目提成
            if (sRulesNumber == "2")
            {
                if (dServiceDeduct < 1)
                    dDeduct = dServiceMoney * dServiceDeduct * dEmployeeDeductRate;
                else
                    dDeduct = dServiceDeduct * dServiceTimes * dEmployeeDeductRate;

                // Unlike rule 0, the bonus is added before the card rate, so it gets scaled too:
                // 20 + 5×2 = 30, times a card rate of 0.8, gives 24.00.
                if (sName == "是")
                    dDeduct = dDeduct + dServiceNameDeduct * dServiceTimes;

                dDeduct = System.Math.Round(dDeduct * dCardDeductRate, 2);
            }

            return dDeduct;

        }

        //获得产品提成
        public double GetProductDeduct(string sRulesNumber, double dProductMoney,
            double dProductTimes, double dProductDeduct,double dEmployeeDeductRate,
            double dCardDeductRate)
        {
            double dDeduct = 0;
            
            //标准提成
            if (sRulesNumber == "0")
            {
                // Products use the same fraction-or-fixed test as services but ignore the employee
                // rate, so only the card rate scales the result.
                if (dProductDeduct < 1)
                    dDeduct = dProductMoney * dProductDeduct;
                else
                    dDeduct = dProductDeduct * dProductTimes;
                dDeduct = System.Math.Round(dDeduct * dCardDeductRate, 2);
            }

            //点单提成
            if (sRulesNumber == "1")
            {
               
            }

            return dDeduct;
       }
	}
}
