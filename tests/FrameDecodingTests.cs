/*
 * Feeds hand-made frames for three station types through WeatherStationBuilder and ProcessPackage,
 * then reads each decoded field back as text through GetValue, including weekday and yes/no words
 * in the language set beforehand. Other tests change one byte or the length of a valid frame and
 * expect ProcessPackage to throw. The last test calls ErrorChecker directly to check ASCII check
 * values of different widths. Test parallelization is switched off for the assembly because
 * SetLanguage is a static call whose setting the expected words depend on.
 */
using System;
using System.Globalization;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WetterstationCOM.Tests
{
    // The check values in these frames were worked out by hand, outside the code under test:
    // the ASCII sum of the bytes before the check field, CRC-16 with the reflected polynomial
    // 0xA001 from 0xFFFF (low byte first), and CRC-8 with the polynomial 0xA5 from 0.
    public class FrameDecodingTests
    {
        // P03/3-RS485-CET: 'W', -03.5 °C, sun 05/12/00, twilight N, 250, wind 12.4, rain J,
        // Wednesday, 14.12.26 09:30:15, summer time N, sum 1865, ETX.
        internal static readonly byte[] RS485_CET_FRAME = Encoding.ASCII.GetBytes("W-03.5051200N25012.4J3141226093015N1865\x03");

        // P03/3-Modbus: temperature -35 (0xFFDD), sun 5/12/0, daylight 250, wind 124, rain 1.
        internal static readonly byte[] MODBUS_REPLY = {
            0x01, 0x04, 0x22, 0xFF, 0xDD, 0x00, 0x05, 0x00, 0x0C, 0x00, 0x00, 0x00, 0xFA, 0x00, 0x7C, 0x00, 0x01,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x5F, 0x71 };

        // Sun sensor: sun intensity (east 10000, south 5000, west 1000, wind 12, -3 °C) and sun
        // position (09:30:15, Monday 14.12.2026, 570 day minutes, 9844 days since 2000).
        internal static readonly byte[] SOMFY_PACKAGE = {
            0x19, 0x0F, 0x27, 0x10, 0x13, 0x88, 0x03, 0xE8, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x0C, 0x00, 0x00, 0xFD, 0x01, 0x00, 0xBA,
            0x12, 0x10, 0x0F, 0x1E, 0x09, 0x00, 0x0E, 0x0C, 0x07, 0xEA, 0x00, 0x02, 0x3A, 0x26, 0x74, 0x00, 0x01, 0x94 };

        /// <summary>
        /// Turns the bytes that GetValue returns for one field into ASCII text, so every assertion
        /// compares plain strings.
        /// </summary>
        internal static string Value(WeatherStation p_station, int p_field)
        {
            return Encoding.ASCII.GetString(p_station.GetValue(p_field));
        }

        [Fact]
        public void Rs485FrameWithAsciiChecksumIsDecoded()
        {
            // German is set first because the weekday is expected as Mittwoch; without this call
            // the result would depend on the language an earlier test left set.
            LocalizedText.SetLanguage(new CultureInfo("de"));
            WeatherStation station = WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P03_RS485_CET);

            station.ProcessPackage(RS485_CET_FRAME);

            Assert.Equal("-03.5", Value(station, FrameField.TEMP_OUTSIDE));
            Assert.Equal("12", Value(station, FrameField.SUN_WEST));
            Assert.Equal("12.4", Value(station, FrameField.WIND));
            Assert.Equal("Mittwoch", Value(station, FrameField.DAY_OF_WEEK));
            Assert.Equal("14.12.26", Value(station, FrameField.DATE));
            Assert.Equal("09:30:15", Value(station, FrameField.TIME));
        }

        [Fact]
        public void ModbusReplyWithCrc16IsDecoded()
        {
            WeatherStation station = WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P03_MODBUS);

            station.ProcessPackage(MODBUS_REPLY);

            // 0xFFDD is read as a signed 16-bit number: 65501 − 65536 = −35. Read unsigned, it
            // would show as 65501.
            Assert.Equal("-35", Value(station, FrameField.TEMP_OUTSIDE));
            Assert.Equal("5", Value(station, FrameField.SUN_SOUTH));
            Assert.Equal("250", Value(station, FrameField.LUX_DAYLIGHT));
            Assert.Equal("124", Value(station, FrameField.WIND));
        }

        [Fact]
        public void SunSensorPackageOfTwoFramesWithCrc8IsDecoded()
        {
            LocalizedText.SetLanguage(new CultureInfo("en"));
            WeatherStation station = WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P03_SOMFY);

            station.ProcessPackage(SOMFY_PACKAGE);

            Assert.Equal("10000", Value(station, FrameField.SUN_EAST));
            Assert.Equal("1000", Value(station, FrameField.SUN_WEST));
            Assert.Equal("-3", Value(station, FrameField.TEMP_OUTSIDE));
            Assert.Equal("09:30:15", Value(station, FrameField.TIME));
            Assert.Equal("14.12.2026", Value(station, FrameField.DATE));
            Assert.Equal("Monday", Value(station, FrameField.DAY_OF_WEEK));
            Assert.Equal("9844", Value(station, FrameField.DAYS_SINCE_2000));
        }

        [Fact]
        public void YesNoFieldsShowJAndOneAsYesAndNAsNo()
        {
            LocalizedText.SetLanguage(new CultureInfo("de"));
            WeatherStation rs485 = WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P03_RS485_CET);
            WeatherStation modbus = WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P03_MODBUS);

            rs485.ProcessPackage(RS485_CET_FRAME);
            modbus.ProcessPackage(MODBUS_REPLY);
            Assert.Equal("Ja", Value(rs485, FrameField.RAIN));
            Assert.Equal("Nein", Value(rs485, FrameField.TWILIGHT));
            Assert.Equal("Nein", Value(rs485, FrameField.SUMMER_TIME));
            Assert.Equal("Ja", Value(modbus, FrameField.RAIN));

            // Rain 'X' instead of 'J', sum 1879.
            rs485.ProcessPackage(Encoding.ASCII.GetBytes("W-03.5051200N25012.4X3141226093015N1879\x03"));
            // 'J' is 74 and 'X' is 88, so the sum rises by 14, from 1865 to 1879. The frame
            // therefore still passes its check, and only the rain letter is unknown, which is
            // shown as '-'.
            Assert.Equal("-", Value(rs485, FrameField.RAIN));
        }

        [Fact]
        public void FrameWithStartAndEndNeedsBothDelimiters()
        {
            WeatherStation rs485 = WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P03_RS485_CET);
            byte[] wrong_end = (byte[])RS485_CET_FRAME.Clone();
            // Index 39 is the ETX byte at the end of the 40-byte frame. The sum in front of it
            // stays valid, so only the end delimiter is wrong.
            wrong_end[39] = 0x04;
            // 'X' instead of 'W', sum 1866.
            byte[] wrong_start = Encoding.ASCII.GetBytes("X-03.5051200N25012.4J3141226093015N1866\x03");

            Assert.ThrowsAny<Exception>(() => rs485.ProcessPackage(wrong_end));
            // The sum is raised along with the start letter, so the delimiter is the only fault
            // and the throw has to come from the delimiter check.
            Assert.ThrowsAny<Exception>(() => rs485.ProcessPackage(wrong_start));
            // The valid frame must still decode without an exception after the two rejected ones,
            // so a rejected frame must not leave the station unable to take the next.
            rs485.ProcessPackage(RS485_CET_FRAME);
        }

        [Fact]
        public void FramesWithWrongCheckValueOrLengthAreRejected()
        {
            WeatherStation rs485 = WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P03_RS485_CET);
            WeatherStation modbus = WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P03_MODBUS);
            WeatherStation somfy = WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P03_SOMFY);

            byte[] wrong_sum = (byte[])RS485_CET_FRAME.Clone();
            // Index 38 is the last digit of the sum, so 1865 becomes 1866 while the bytes it
            // covers stay unchanged.
            wrong_sum[38] = (byte)'6';
            byte[] wrong_crc16 = (byte[])MODBUS_REPLY.Clone();
            // Flipping the lowest bit of byte 38, the last byte of the 39-byte reply, breaks only
            // the CRC-16.
            wrong_crc16[38] ^= 0x01;
            byte[] wrong_crc8 = (byte[])SOMFY_PACKAGE.Clone();
            // Byte 42 is the last byte of the 43-byte package.
            wrong_crc8[42] ^= 0x01;
            byte[] too_short = new byte[RS485_CET_FRAME.Length - 1];
            // Dropping the first byte leaves 39 bytes that start with '-', so both the length and
            // the start are off.
            Array.Copy(RS485_CET_FRAME, 1, too_short, 0, too_short.Length);

            Assert.ThrowsAny<Exception>(() => rs485.ProcessPackage(wrong_sum));
            Assert.ThrowsAny<Exception>(() => modbus.ProcessPackage(wrong_crc16));
            Assert.ThrowsAny<Exception>(() => somfy.ProcessPackage(wrong_crc8));
            Assert.ThrowsAny<Exception>(() => rs485.ProcessPackage(too_short));
            // A zeroed buffer one byte longer than the 39-byte reply, so it must fail on length
            // alone.
            Assert.ThrowsAny<Exception>(() => modbus.ProcessPackage(new byte[40]));
        }

        [Fact]
        public void AsciiCheckValuesAreReadWithTheirOwnDigits()
        {
            // "W-03.5": ASCII sum 330, CRC-16 17027.
            byte[] frame = Encoding.ASCII.GetBytes("W-03.5");
            ErrorChecker crc16 = new ErrorChecker(Delimiter.NONE, CheckValue.ASCII_CRC16);

            // Both values cover the 6 bytes of "W-03.5". The sum 330 has three digits and the CRC
            // 17027 has five, so the check value has to be parsed from however many digits it is
            // given.
            new ErrorChecker(Delimiter.NONE, CheckValue.ASCII_CHECKSUM).CheckValueCheck(frame, 6, Encoding.ASCII.GetBytes("330"));
            crc16.CheckValueCheck(frame, 6, Encoding.ASCII.GetBytes("17027"));
            // One more than the right CRC must be rejected, which shows that the parsed number is
            // compared exactly.
            Assert.ThrowsAny<Exception>(() => crc16.CheckValueCheck(frame, 6, Encoding.ASCII.GetBytes("17028")));
        }
    }
}
