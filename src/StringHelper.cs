/*
 * Small string utilities for counting fields, padding and trimming number text, reversing
 * characters and turning bytes into ASCII text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace WetterstationCOM
{
    static class StringHelper
    {
        public static string Reverse(string p_string)
        {
            char[] chars = p_string.ToArray();
            Array.Reverse(chars);
            return new string(chars);
        }

        /// <summary>
        /// Counts runs of characters between separators, with newline also acting as one:
        /// "a,,bc\nd" with ',' gives 3, and empty runs are not counted.
        /// </summary>
        public static int CountSeperatedSymbols(string p_string, char p_seperatior)
        {
            int symbc = 0;
            bool wait_for_sep = false;
            foreach (char ch in p_string)
            {
                if (ch == p_seperatior || ch == '\n')
                {
                    wait_for_sep = false;
                    continue;
                }
                if (wait_for_sep == false)
                {
                    wait_for_sep = true;
                    symbc++;
                    continue;
                }
            }
            return symbc;
        }

        public static string ArrayToString(byte[] byte_array)
        {
            return Encoding.ASCII.GetString(byte_array);
        }

        /// <summary>
        /// A one-character string gets one leading zero, "7" becoming "07"; an empty string becomes
        /// "0".
        /// </summary>
        public static string ConvertToStringWithTwoDigits(string p_numberstring)
        {
            string return_string = p_numberstring;
            if (p_numberstring.Length < 2)
            {
                return_string = p_numberstring.Insert(0, "0");
            }
            return return_string;
        }

        public static string RemoveLeadingZerosFromString(string p_numberstring)
        {
            string number = p_numberstring;
            if (number.Length < 2) return number;
            else if (number[0] == '.') return number;

            int iter;
            // The loop stops before the last character, so "007" becomes "7" and "000" keeps one
            // "0", while a '.' steps back one so "00.5" becomes "0.5".
            for (iter = 0; iter < number.Length - 1; iter++)
            {
                if (number[iter] == '.') { iter--; break; }
                else if (number[iter] != '0') { break; }
            }
            number = number.Remove(0, iter);
            return number;
        }

    }

}
