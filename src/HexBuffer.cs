/*
 * Collects two ASCII hex digit bytes and turns them into the byte they spell. Add accepts only
 * 0–9, A–F or a–f; IsFull reports when both slots are taken; GetValue parses the pair; and Clear
 * starts a new pair.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace WetterstationCOM
{
    public class HexBuffer
    {
        #region Members
        private byte[] buffer;

        private int count;
        private const int MAX_COUNT = 2;
        #endregion

        #region Constructor
        public HexBuffer()
        {
            buffer = new byte[MAX_COUNT];
            count = 0;
        }
        #endregion

        #region Methods
        public void Add(byte p_byte)
        {
            if (!IsHexDigit(p_byte))
                throw new Exception("Error: Not a hexadecimal digit!");
                
            // Once two digits are held, further digits are dropped silently until Clear.
            if (count < MAX_COUNT)
            {
                buffer[count] = p_byte;
                count++;
            }
        }

        public byte GetValue()
        {
            // Reads both slots whatever count is; e.g. bytes '4' and 'F' give "4F", which is
            // parsed in base 16 to 79.
            string buffer_content = Encoding.ASCII.GetString(buffer);
            int hex = Convert.ToInt32(buffer_content, 16);
            return Convert.ToByte(hex);
        }

        public bool IsFull()
        {
            if (count >= MAX_COUNT)
                return true;
            else
                return false;
        }

        public void Clear()
        {
            // Only the count resets; the old bytes stay until the next Adds overwrite them.
            count = 0;
        }

        private bool IsHexDigit(byte p_digit)
        {
            char working_byte = Convert.ToChar(p_digit);
            // Upper-casing lets lowercase a–f pass the A–F range check.
            working_byte = char.ToUpper(working_byte);

            if ((char.IsDigit(working_byte)) || (working_byte >= 'A' && working_byte <= 'F'))
                return true;
            else 
                return false;
        }
        #endregion
    }
}
