/*
 * Appends two check digits to a card number using the Luhn scheme; the second digit is computed
 * from the first check digit alone.
 */
using System;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.POS.Controllers
{
    public class CardNumber
    {
        /// <summary>
        /// Example: 7992739871 gives check digit 3, and "3" alone gives 4, so the result is
        /// "799273987134". A negative number fails on its minus sign and returns an empty string.
        /// </summary>
        public static string CheckCardNumber(long CardNumber)
        {
            try
            {
                char check = GenerateNumber(Convert.ToString(CardNumber));
                char check1 = check.ToString() != "\0" ? GenerateNumber(Convert.ToString(check)) : '\0';
                return Convert.ToString(CardNumber) + check + check1;
            }
            catch (Exception)
            {
                return "";
            }
        }

        private static char GenerateNumber(string number)
        {
            int i = 1, even = 0, sum = 0;
            char[] ArrNumber = number.ToCharArray();
            Array.Reverse(ArrNumber);
            string revNumber = new string(ArrNumber);

            for (int j = 0; j < number.Length; j++)
            {
                if (i % 2 == 0)
                    even = Convert.ToInt32(revNumber.Substring(j, 1));  // substring provides j'th digit each time
                else
                    even = Convert.ToInt32(revNumber.Substring(j, 1)) * 2;

                sum += (even / 10);    // sum of tens digit 
                sum += (even % 10);   // adding it to sum of units digit and previous sum .
                i++;
            }

            // Subtracting from 58 yields the character '0' plus (10 minus the remainder). For
            // example, a sum of 67 gives 58 - 7 = 51, which is the character '3'.
            if (sum % 10 == 0)
            {
                return '0';
            }
            else
                return Convert.ToChar(58 - (sum % 10));
        }
    }
}
