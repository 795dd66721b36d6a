/*
 * Turns characters and bytes into lists of display strings, one per input element, in decimal, hex
 * or printable-character form. The hex variants build digits with ValueToHexLetter lowest first,
 * pad values below 16 with a zero and pass the result to StringHelper.Reverse. The character
 * variants replace anything that is not a letter, digit, symbol or punctuation mark with "#".
 * Output lists keep the input's order and length.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WetterstationCOM
{
    static class SerialDataConverter
    {
        public static List<string> CharStringToDecimalStringList(string char_string)
        {
            List<string> decimal_buffer = new List<string>();

            // Each UTF-16 code unit becomes one entry, so a surrogate pair yields two.
            char[] char_buffer = char_string.ToArray();
           
            foreach (char letter in char_buffer) 
            {
                decimal_buffer.Add(CharToDecimalString(letter));    
            }

            return decimal_buffer;
        }

        public static List<string> CharStringToHexStringList(string char_string)
        {
            List<string> hex_buffer = new List<string>();

            char[] char_buffer = char_string.ToArray();

            foreach (char letter in char_buffer)
            {
                hex_buffer.Add(CharToHexString(letter));
            }

            return hex_buffer;
        }

        // no conversion intended
        public static List<string> CharStringToCharStringList(string char_string)
        {
            List<string> char_buffer = new List<string>();

            foreach (char letter in char_string)
            {
                char_buffer.Add(letter.ToString());
            }

            return char_buffer;
        }

        public static List<string> ByteArrayToDecimalStringList(byte[] byte_array)
        { 
            List<string> decimal_buffer = new List<string>();

            foreach (byte letter in byte_array)  
            {
                decimal_buffer.Add(ByteToDecimalString(letter));
            }

            return decimal_buffer;
        }

        public static List<string> ByteArrayToHexStringList(byte[] byte_array)
        {
            List<string> hex_buffer = new List<string>();

            foreach (byte letter in byte_array)
            {
                hex_buffer.Add(ByteToHexString(letter));
            }

            return hex_buffer;
        }

        public static List<string> ByteArrayToCharStringList(byte[] byte_array)
        {
            List<string> char_buffer = new List<string>();
            string working_letter;

            foreach(byte letter in byte_array)
            {
                // Convert.ToChar maps a byte to the character with the same code, 0–255.
                char working_char = Convert.ToChar(letter);

                // Spaces, line breaks and other control bytes fail all three tests; e.g. 0x41
                // stays "A", while 0x0D and 0x20 both become "#".
                if (char.IsLetterOrDigit(working_char) || char.IsSymbol(working_char) || char.IsPunctuation(working_char))
                    working_letter = working_char.ToString();
                else 
                    working_letter = "#";

                char_buffer.Add(working_letter);
            }

            return char_buffer;
        }

        public static string ByteArrayToCharString(byte[] byte_array)
        {
            string char_string = "";

            // Joins the per-byte strings with no separator, giving one character per input byte.
            foreach (string letter in ByteArrayToCharStringList(byte_array))
                char_string += letter;

            return char_string;
        }

        public static string CharToDecimalString(char p_char)
        {
            // Gives the character code, e.g. 'A' becomes "65".
            return Convert.ToInt32(p_char).ToString();
        }

        public static string CharToHexString(char p_char)
        {
            string hex_string = "";

            int value = Convert.ToInt32(p_char);

            int dividend = value / 16;
            // True for codes 0–15, where the loop yields one digit and a "0" is appended to make
            // two.
            bool leading_zero = (dividend == 0);

            // The loop does not run for zero, so its digit is added here; with the padding zero
            // the string is "00".
            if (value == 0)
                hex_string += "0";

            // Digits are appended lowest first; e.g. 300 gives 'C', '2', '1', so the string is
            // "C21" before StringHelper.Reverse.
            while (value > 0)
            {
                hex_string += ValueToHexLetter(value % 16);
                value /= 16;
            }

            if (leading_zero)
                hex_string += "0";

            hex_string = StringHelper.Reverse(hex_string);

            return hex_string;
        }

        public static string ByteToDecimalString(byte p_byte)
        {
            return Convert.ToInt32(p_byte).ToString();
        }

        public static string ByteToHexString(byte p_byte)
        {
            string hex_string = "";

            int value = Convert.ToInt32(p_byte);

            int dividend = value / 16;
            // True for bytes below 16; e.g. 10 gives "A" from the loop and then "A0" before
            // StringHelper.Reverse, while 16 and up already have two digits.
            bool leading_zero = (dividend == 0);

            if (value == 0)
                hex_string += "0";

            while (value > 0)
            {
                hex_string += ValueToHexLetter(value % 16);
                value /= 16;
            }

            if (leading_zero)
                hex_string += "0";

            hex_string = StringHelper.Reverse(hex_string);

            return hex_string;
        }

        private static char ValueToHexLetter(int p_val)
        {
            // Both callers pass value % 16 of a positive value, so this check never fails from
            // inside this class.
            if (p_val < 0 || p_val > 15)
                throw new ArgumentException("Invalid Argument: Conversion to Hex-Letter just possible for values between 0 and 15");

            int offset;

            if (p_val > 9)
            {
                // Maps 10–15 onto 'A'–'F' and 0–9 onto '0'–'9' as offsets from those character
                // codes.
                offset = ((int)'A') + (p_val - 10);
            }
            else
            {
                offset = ((int)'0') + (p_val);
            }

            return Convert.ToChar(offset);
        }
    }
}
