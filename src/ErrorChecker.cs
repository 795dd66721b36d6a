/*
 * Validates a received frame in separate steps: CheckStartAndEnd compares the first and last bytes
 * with the expected delimiters, CheckFrameLength compares the array length, and CheckValueCheck
 * recomputes a sum, CRC-8 or CRC-16 over the leading bytes and compares it with the transmitted
 * check value. The Delimiter and CheckValue modes are set at construction and decide which tests
 * apply. Each check returns normally on success and throws an Exception with a message on a
 * mismatch, so a caller can run them in any order and catch one error.
 */
using System;

namespace WetterstationCOM
{
    public class ErrorChecker
    {
        private Delimiter border_bytes;
        private CheckValue checkvalue;

        public ErrorChecker(Delimiter p_border, CheckValue p_checkvalue)
        {
            border_bytes = p_border;
            checkvalue = p_checkvalue;
        }

        public void CheckStartAndEnd(byte[] p_frame, byte p_start, byte p_end)
        {
            // An empty frame throws IndexOutOfRangeException here before any mode is considered,
            // and a one-byte frame uses the same byte as both start and end.
            byte startField = p_frame[0];                        //equals FrameField.START
            byte endField = p_frame[p_frame.Length - 1];  //equals FrameField.END

            //Check start and end Byte
            bool isStart = (p_start == startField);
            bool isEnd = (p_end == endField);

            switch (border_bytes)
            {
                case Delimiter.START_END:
                    {
                        // With both delimiters configured, both bytes must match.
                        if (isStart && isEnd) return;
                        else break;
                    }

                case Delimiter.START:
                    {
                        if (isStart) return;
                        else break;
                    }

                case Delimiter.END:
                    {
                        if (isEnd) return;
                        else break;
                    }

                // Any other Delimiter value accepts the frame without looking at either byte.
                default: return;
            }

            //Error
            throw new Exception("Frame error: Wrong start or end byte!");
        }

        public void CheckFrameLength(byte[] p_frame, int p_length)
        {
            if (p_frame.Length != p_length) throw new Exception("Frame error: Wrong frame length!");
        }

        /// <summary>
        /// p_pos is both the number of leading frame bytes covered by the check and the bound of
        /// the sum or CRC. A binary p_check is read from at most four bytes, zero-padded on the
        /// right; an ASCII p_check is read digit by digit as it stands.
        /// </summary>
        public void CheckValueCheck(byte[] p_frame, int p_pos, byte[] p_check)
        {
            // The two start values differ, so a CheckValue mode not listed in the switch compares
            // 0 with 1 and throws.
            int new_checksum = 0;
            int checksum = 1;
            byte[] temp_check = new byte[4];
            // Copies at most four bytes into a zeroed buffer so ToInt32 always has four bytes to
            // read; a two-byte check {0x34, 0x12} becomes {0x34, 0x12, 0, 0}, which reads as
            // 0x1234 on a little-endian host because BitConverter follows the machine's byte
            // order.
            Buffer.BlockCopy(p_check, 0, temp_check, 0, Math.Min(p_check.Length, temp_check.Length));

            switch (checkvalue)
            {
                //Summenbyte berechnen und in Dezimalarray konvertieren
                case CheckValue.ASCII_CHECKSUM:
                    {
                        new_checksum = CalculateCheckSum(p_frame, p_pos);
                        checksum = AsciiDecimalToInt(p_check);

                        break;
                    }

                //Summenbyte berechnen
                case CheckValue.BINARY_CHECKSUM:
                    {
                        new_checksum = CalculateCheckSum(p_frame, p_pos);
                        checksum = System.BitConverter.ToInt32(temp_check, 0);

                        break;
                    }

                //CRC(8) berechnen
                case CheckValue.ASCII_CRC8:
                    {
                        new_checksum = CalculateCRC8(p_frame, p_pos);
                        checksum = AsciiDecimalToInt(p_check);

                        break;
                    }

                case CheckValue.BINARY_CRC8:
                    {
                        new_checksum = CalculateCRC8(p_frame, p_pos);
                        checksum = System.BitConverter.ToInt32(temp_check, 0);

                        break;
                    }

                case CheckValue.ASCII_CRC16:
                    {
                        new_checksum = CalculateCRC16(p_frame, p_pos);
                        checksum = AsciiDecimalToInt(p_check);

                        break;
                    }

                case CheckValue.BINARY_CRC16:
                    {
                        new_checksum = CalculateCRC16(p_frame, p_pos);
                        checksum = System.BitConverter.ToInt32(temp_check, 0);

                        break;
                    }
                // NONE returns before any comparison, so the check value is never interpreted.
                case CheckValue.NONE: return;
            }

            if (new_checksum != checksum)
                throw new Exception("Frame error: Wrong checksum!");
        }

        /// <summary>
        /// Adds the first p_pos bytes as ints with no wrap to a byte, so {0x02, 0xFF} gives 257 and
        /// the transmitted check must hold the full sum. A p_pos beyond the frame length throws
        /// IndexOutOfRangeException.
        /// </summary>
        private int CalculateCheckSum(byte[] p_frame, int p_pos)
        {
            int checksum = 0;
            for (int i = 0; i < p_pos; i++)
            {
                checksum += Convert.ToInt32(p_frame[i]);
            }

            return checksum;
        }

        /* CRC-8 mit
         * Generatorpolynom = 0xA5
         * Start Wert = 0x0
         */
        private int CalculateCRC8(byte[] p_frame, int p_pos)
        {
            int crc = 0;
            for (int i = 0; i < p_pos; ++i)
            {
                crc ^= p_frame[i];
                for (int j = 0; j < 8; j++)
                {
                    // Only bit 7 decides the polynomial step, and bits pushed above the low byte
                    // never shift back down, so the mask at the return gives the 8-bit CRC.
                    if ((crc & 0x80) != 0)
                    {
                        crc <<= 1;
                        crc ^= 0xA5; // = hexadezimales Generatorpolynom
                    }
                    else
                    {
                        crc <<= 1;
                    }
                }
            }
            return crc & 0xff;
        }

        /* CRC-16
         * Generatorpolynom = 0x8005
         * Start Wert = 0xFFFF
         */
        private int CalculateCRC16(byte[] p_frame, int p_pos)
        {
            uint low_bit;
            uint databyte;

            uint crc = 0xffff;
            for (int i = 0; i < p_pos; i++)
            {
                databyte = Convert.ToUInt32(p_frame[i]);
                // Because (crc | 0xff) & 0xff00 keeps the high byte, this XORs the data
                // byte into the low byte only.
                crc = crc ^ databyte | ((crc | (0xff)) & 0xff00);
                for (int j = 0; j < 8; j++)
                {
                    // The register shifts right and uses 0xA001, the bit-reversed form of 0x8005,
                    // so each byte is processed least significant bit first.
                    low_bit = crc & 0x0001;
                    crc = crc >> 1;
                    if (low_bit != 0)
                        crc ^= 0xA001;
                }
            }

            return Convert.ToInt32(crc);
        }

        /// <summary>
        /// Reads the bytes as ASCII decimal digits, most significant first: "042" starts with
        /// divisor 100 and gives 0*100 + 4*10 + 2*1 = 42. Any non-digit byte throws. An empty array
        /// makes the divisor round from 0.1 to 0 and returns 0, and eleven or more digits push 10
        /// to that power past int so Convert throws OverflowException.
        /// </summary>
        private int AsciiDecimalToInt(byte[] p_ascii_decimal)
        {
            foreach (byte b in p_ascii_decimal)
            {
                if (!char.IsDigit(Convert.ToChar(b)))     //Pruefe, ob nur Zahlen enthalten sind
                {
                    throw new Exception("Error: Nur Zahlen-Arrays können in einen Integer umgewandelt werden!");
                }
            }
            // 10  hoch (Stellen-1)
            int divisor = Convert.ToInt32(Math.Pow(10, p_ascii_decimal.Length - 1));

            //Int Wert bilden
            int returnval = 0;
            for (int i = 0; i < p_ascii_decimal.Length; i++)
            {
                returnval += (p_ascii_decimal[i] - Convert.ToInt32('0')) * divisor;
                divisor = divisor / 10;
            }
            return returnval;
        }

    }
}
