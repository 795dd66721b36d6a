/*
 * Converts a one, two or four byte value into an int, reading the shorter widths as signed or
 * unsigned. The input is first copied into a four-byte buffer that BitConverter reads in the
 * machine's byte order.
 */
using System;

namespace WetterstationCOM
{
    class ByteConverter
    {
        public enum Sign { SIGNED, UNSIGNED };
        /// <summary>
        /// Konvertiert eine Folge von 1, 2 oder 4 Bytes in einen Int Wert
        /// </summary>
        public static int ConvertBytesToInt(byte[] p_bytes, Sign p_sign)
        {
            int value = 0;
            byte[] bytes = new byte[4];
            // A null array fails here, and so does an array longer than four bytes, because the
            // buffer is too short.
            Array.Copy(p_bytes, bytes, p_bytes.Length);
            if (p_bytes.Length == 1)
            {
                if (p_sign == Sign.SIGNED)
                {
                    // Two's complement done by hand: the byte 200 read as signed gives 200 - 256 =
                    // -56.
                    if (p_bytes[0] > 127) value = p_bytes[0] - 256;
                    else value = p_bytes[0];
                }    
                else
                {
                    value = p_bytes[0];
                }
                
            }
            else if (p_bytes.Length == 2)
            {
                if(p_sign == Sign.SIGNED)
                    value = BitConverter.ToInt16(bytes, 0);
                else
                    value = BitConverter.ToUInt16(bytes, 0);
            }
            else if (p_bytes.Length == 4)
            {
                // Four bytes are always read signed, whatever p_sign says.
                value = BitConverter.ToInt32(bytes, 0);
            }
            else
            {
                // An empty or three-byte array ends here.
                throw new ArgumentException();
            }
            return value;
        }
    }
}
