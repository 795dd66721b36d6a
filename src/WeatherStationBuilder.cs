/*
 * Builds a configured WeatherStation for one of a fixed set of device types, chosen by a
 * WeatherStationType value. CreateWeatherStation switches on that value and calls one private
 * builder per type. Each builder fills a SerialConfig and describes the received bytes as an
 * ordered list of fields with byte widths. It sets start/end bytes and, where used, an error
 * checker, then throws if the layout disagrees with the declared frame length. Frames are grouped
 * into packages, optional request byte sequences are keyed by name, and all of it goes to the
 * WeatherStation constructor.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace WetterstationCOM
{
    /// <summary>
    /// Holds no fields, and each builder creates all of its objects anew, so two stations of the
    /// same type never share a frame, package or dictionary instance.
    /// </summary>
    static class WeatherStationBuilder
    {
        #region Factory

        /// <summary>
        /// Maps the type enum to its builder. There is no default case, so an enum value not listed
        /// here leaves the result at its initial null, and the caller gets null rather than an
        /// exception. A new station type needs both a case here and a builder below.
        /// </summary>
        public static WeatherStation CreateWeatherStation(WeatherStationType p_weather_station_type)
        {
            WeatherStation r_weather_station = null;

            // Each case calls exactly one builder and then breaks. The P03_SOMFY case leads to the
            // only builder that uses 9600 baud; every other builder uses 19200.
            switch (p_weather_station_type)
            {
                case WeatherStationType.P03_MODBUS:
                    r_weather_station = Create_P03_Modbus();
                    break;
                case WeatherStationType.P03_MODBUS_GPS:
                    r_weather_station = Create_P03_Modbus_GPS();
                    break;
                case WeatherStationType.P03_RS485_basic:
                    r_weather_station = Create_P03_RS485_basic();
                    break;
                case WeatherStationType.P03_RS485_CET:
                    r_weather_station = Create_P03_RS485_CET();
                    break;
                case WeatherStationType.P03_RS485_GPS:
                    r_weather_station = Create_P03_RS485_GPS();
                    break;
                case WeatherStationType.P04_RS485_basic:
                    r_weather_station = Create_P04_RS485_basic();
                    break;
                case WeatherStationType.P04_RS485_CET:
                    r_weather_station = Create_P04_RS485_CET();
                    break;
                case WeatherStationType.P04_RS485_GPS:
                    r_weather_station = Create_P04_RS485_GPS();
                    break;
                case WeatherStationType.P03_SOMFY:
                    r_weather_station = Create_P03_Somfy();
                    break;
            }

            return r_weather_station;
        }

        #region Create Weather Stations

        /// <summary>
        /// Modbus variant: binary integer fields, even parity, a CRC16 error checker and one
        /// request sequence stored under the key "Data". The layout has no START or END fields, and
        /// both marker bytes are passed as zero.
        /// </summary>
        private static WeatherStation Create_P03_Modbus()
        {
            // Display name passed to the constructor; the station type is passed separately as the
            // constructor's last argument, so renaming this does not change which type is built.
            string device_name = "P03/3-Modbus";

            //Serialconfig
            SerialConfig serial_config = new SerialConfig();
            // 19200 baud, 8 data bits, even parity and one stop bit. The RS485 builders use the
            // same rate with no parity, so a change here affects only this type.
            serial_config.Baudrate = 19200;
            serial_config.DataBits = 8;
            serial_config.ParityBit = Parity.Even;
            serial_config.StopBit = StopBits.One;

            //Format Resivedframe
            WeatherStationFrame received_frame = new WeatherStationFrame();
            // Fields are listed in frame order, each with its width in bytes. Read in sequence,
            // TEMP_OUTSIDE follows the three one-byte header fields and so starts at offset 3, and
            // SUN_SOUTH starts at offset 5.
            received_frame.AddDataField_INT(FrameField.SLAVE_ADDR, 1);
            received_frame.AddDataField_INT(FrameField.COMMAND, 1);
            received_frame.AddDataField_INT(FrameField.BYTE_COUNT, 1);
            received_frame.AddDataField_INT(FrameField.TEMP_OUTSIDE, 2);
            received_frame.AddDataField_INT(FrameField.SUN_SOUTH, 2);
            received_frame.AddDataField_INT(FrameField.SUN_WEST, 2);
            received_frame.AddDataField_INT(FrameField.SUN_EAST, 2);
            received_frame.AddDataField_INT(FrameField.LUX_DAYLIGHT, 2);
            received_frame.AddDataField_INT(FrameField.WIND, 2);
            // NO_DATA fills gaps and appears twice in this layout, with widths 1 and 20, so one
            // field name can occur more than once within a frame.
            received_frame.AddDataField_INT(FrameField.NO_DATA, 1);
            received_frame.AddDataField_INT(FrameField.RAIN, 1);
            received_frame.AddDataField_INT(FrameField.NO_DATA, 20);
            received_frame.AddDataField_INT(FrameField.CHECKSUM, 2);
            // The widths add up to 39: three header bytes, six two-byte readings (12), one NO_DATA
            // byte, RAIN (1), twenty NO_DATA bytes and a two-byte checksum, 3+12+1+1+20+2. Any
            // field that is added or resized needs a matching change to this value, or the
            // consistency check below fails and the builder throws.
            received_frame.SetFrameLength(39);
            received_frame.SetStartAndEnd(0x00, 0x00);
            // Delimiter.NONE with a binary CRC16 check value, which fits the two-byte CHECKSUM
            // field at the end of the layout.
            received_frame.SetErrorChecker(new ErrorChecker(Delimiter.NONE, CheckValue.BINARY_CRC16));

            // Runs only after the layout, length and markers are set. It throws a plain
            // System.Exception that is not caught in this class, so the exception propagates out
            // of CreateWeatherStation.
            if (!received_frame.IsLengthConsistent())
                throw new System.Exception("Format conflicts with frame length value");

            // One package holding one frame. The list form lets the P03_SOMFY builder supply
            // several packages, and several frames in one package.
            List<WeatherStationPackage> received_package_lists = new List<WeatherStationPackage>();
            WeatherStationPackage received_package_1 = new WeatherStationPackage();
            received_package_1.AddFrame(received_frame);
            received_package_lists.Add(received_package_1);

            //Hard coded readings
            Dictionary<string, byte[]> send_frames = new Dictionary<string, byte[]>();
            // A fixed eight-byte request stored under "Data". Dictionary.Add throws if the same
            // key is added twice. The Modbus GPS builder uses the identical bytes.
            send_frames.Add("Data", new byte[] { 0x01, 0x04, 0x00, 0x00, 0x00, 0x11, 0x30, 0x06 });

            //Create weatherstation
            WeatherStation weather_station = new WeatherStation(device_name, serial_config, send_frames, received_package_lists, WeatherStationType.P03_MODBUS);

            return weather_station;
        }

        /// <summary>
        /// Same serial settings, request bytes and 39-byte length as the plain Modbus type. Only
        /// the layout differs: the NO_DATA padding is replaced by GPS, date and time fields.
        /// </summary>
        private static WeatherStation Create_P03_Modbus_GPS()
        {
            string device_name = "P03/3-Modbus-GPS";

            //Serialconfig
            SerialConfig serial_config = new SerialConfig();
            serial_config.Baudrate = 19200;
            serial_config.DataBits = 8;
            serial_config.ParityBit = Parity.Even;
            serial_config.StopBit = StopBits.One;

            //Format Resivedframe
            WeatherStationFrame received_frame = new WeatherStationFrame();
            received_frame.AddDataField_INT(FrameField.SLAVE_ADDR, 1);
            received_frame.AddDataField_INT(FrameField.COMMAND, 1);
            received_frame.AddDataField_INT(FrameField.BYTE_COUNT, 1);
            received_frame.AddDataField_INT(FrameField.TEMP_OUTSIDE, 2);
            received_frame.AddDataField_INT(FrameField.SUN_SOUTH, 2);
            received_frame.AddDataField_INT(FrameField.SUN_WEST, 2);
            received_frame.AddDataField_INT(FrameField.SUN_EAST, 2);
            received_frame.AddDataField_INT(FrameField.LUX_DAYLIGHT, 2);
            received_frame.AddDataField_INT(FrameField.WIND, 2);
            // GPS_VALID takes the single byte that is NO_DATA in the plain Modbus layout. As a
            // result RAIN stays at offset 16 in both layouts, after 3 header bytes, 12 reading
            // bytes and this byte.
            received_frame.AddDataField_INT(FrameField.GPS_VALID, 1);
            received_frame.AddDataField_INT(FrameField.RAIN, 1);
            // The six date/time fields and four GPS fields are two bytes each, 20 bytes in total,
            // which exactly fill the 20 NO_DATA bytes of the plain Modbus layout.
            received_frame.AddDataField_INT(FrameField.DATE_DAY, 2); 
            received_frame.AddDataField_INT(FrameField.DATE_MONTH, 2);
            received_frame.AddDataField_INT(FrameField.DATE_YEAR, 2);
            received_frame.AddDataField_INT(FrameField.TIME_HOUR, 2);
            received_frame.AddDataField_INT(FrameField.TIME_MINUTE, 2);
            received_frame.AddDataField_INT(FrameField.TIME_SECOND, 2);
            received_frame.AddDataField_INT(FrameField.GPS_AZIMUTH, 2);
            received_frame.AddDataField_INT(FrameField.GPS_ELEVATION, 2);
            received_frame.AddDataField_INT(FrameField.GPS_LENGTH, 2);
            received_frame.AddDataField_INT(FrameField.GPS_WIDTH, 2);
            received_frame.AddDataField_INT(FrameField.CHECKSUM, 2);
            // 3 header + 12 readings + GPS_VALID 1 + RAIN 1 + 12 date/time + 8 GPS + 2 checksum =
            // 39.
            received_frame.SetFrameLength(39);
            received_frame.SetStartAndEnd(0x00, 0x00);
            received_frame.SetErrorChecker(new ErrorChecker(Delimiter.NONE, CheckValue.BINARY_CRC16));

            if (!received_frame.IsLengthConsistent())
                throw new System.Exception("Format conflicts with frame length value");

            List<WeatherStationPackage> received_package_lists = new List<WeatherStationPackage>();
            WeatherStationPackage received_package_1 = new WeatherStationPackage();
            received_package_1.AddFrame(received_frame);
            received_package_lists.Add(received_package_1);

            //Hard coded readings
            Dictionary<string, byte[]> send_frames = new Dictionary<string, byte[]>();
            // Same "Data" request as the plain Modbus builder, so both Modbus types send the same
            // bytes and differ only in how the reply is laid out.
            send_frames.Add("Data", new byte[] { 0x01, 0x04, 0x00, 0x00, 0x00, 0x11, 0x30, 0x06 });

            //Create weatherstation
            WeatherStation weather_station = new WeatherStation(device_name, serial_config, send_frames, received_package_lists, WeatherStationType.P03_MODBUS_GPS);

            return weather_station;
        }

        /// <summary>
        /// ASCII RS485 variant. Every field is added with AddDataField_ASCII, parity is none,
        /// SetErrorChecker is never called, and no request bytes are supplied.
        /// </summary>
        private static WeatherStation Create_P03_RS485_basic()
        {
            string device_name = "P03/3-RS485 basic";

            //Serialconfig
            SerialConfig serial_config = new SerialConfig();
            serial_config.Baudrate = 19200;
            serial_config.DataBits = 8;
            // Unlike the Modbus types and the P03_SOMFY type, no parity bit is used here.
            serial_config.ParityBit = Parity.None;
            serial_config.StopBit = StopBits.One;

            //Format Resivedframe
            WeatherStationFrame received_frame = new WeatherStationFrame();
            // START and END take one byte each and sit at the first and last position of the
            // layout.
            received_frame.AddDataField_ASCII(FrameField.START, 1);
            received_frame.AddDataField_ASCII(FrameField.TEMP_OUTSIDE, 5);
            received_frame.AddDataField_ASCII(FrameField.SUN_SOUTH, 2);
            received_frame.AddDataField_ASCII(FrameField.SUN_WEST, 2);
            received_frame.AddDataField_ASCII(FrameField.SUN_EAST, 2);
            received_frame.AddDataField_ASCII(FrameField.TWILIGHT, 1);
            received_frame.AddDataField_ASCII(FrameField.LUX_DAYLIGHT, 3);
            received_frame.AddDataField_ASCII(FrameField.WIND, 4);
            received_frame.AddDataField_ASCII(FrameField.RAIN, 1);
            // Fourteen NO_DATA characters take the space that the CET layout uses for weekday,
            // date/time and summer-time fields (1+12+1 = 14), so both layouts come to 40.
            received_frame.AddDataField_ASCII(FrameField.NO_DATA, 14);
            received_frame.AddDataField_ASCII(FrameField.CHECKSUM, 4);
            received_frame.AddDataField_ASCII(FrameField.END, 1);      
            // 1 START + 20 reading characters (5+2+2+2+1+3+4+1) + 14 NO_DATA + 4 CHECKSUM + 1 END
            // = 40.
            received_frame.SetFrameLength(40);
            // The start byte is the character 'W' converted with Convert.ToByte, and the end byte
            // is the value 3. The GPS layouts use 'G' as their start byte instead.
            received_frame.SetStartAndEnd(Convert.ToByte('W'), 3);

            if(!received_frame.IsLengthConsistent())
                throw new System.Exception("Format conflicts with frame length value");

            // One package with one frame. The constructor call below passes null where the Modbus
            // builders pass a dictionary of request bytes, so this type has no named send frames.
            List<WeatherStationPackage> received_package_lists = new List<WeatherStationPackage>();
            WeatherStationPackage received_package_1 = new WeatherStationPackage();
            received_package_1.AddFrame(received_frame);
            received_package_lists.Add(received_package_1);

            //Create weatherstation
            WeatherStation weather_station = new WeatherStation(device_name, serial_config, null, received_package_lists, WeatherStationType.P03_RS485_basic);

            return weather_station;
        }

        /// <summary>
        /// CET variant: same serial settings, start/end bytes and 40-character length as the P03
        /// basic RS485 type. The 14 padding characters are replaced by calendar and clock fields.
        /// </summary>
        private static WeatherStation Create_P03_RS485_CET()
        {
            string device_name = "P03/3-RS485-CET";

            //Serialconfig
            SerialConfig serial_config = new SerialConfig();
            serial_config.Baudrate = 19200;
            serial_config.DataBits = 8;
            serial_config.ParityBit = Parity.None;
            serial_config.StopBit = StopBits.One;

            //Format Resivedframe
            WeatherStationFrame received_frame = new WeatherStationFrame();
            received_frame.AddDataField_ASCII(FrameField.START, 1);
            received_frame.AddDataField_ASCII(FrameField.TEMP_OUTSIDE, 5);
            received_frame.AddDataField_ASCII(FrameField.SUN_SOUTH, 2);
            received_frame.AddDataField_ASCII(FrameField.SUN_WEST, 2);
            received_frame.AddDataField_ASCII(FrameField.SUN_EAST, 2);
            received_frame.AddDataField_ASCII(FrameField.TWILIGHT, 1);
            received_frame.AddDataField_ASCII(FrameField.LUX_DAYLIGHT, 3);
            received_frame.AddDataField_ASCII(FrameField.WIND, 4);
            received_frame.AddDataField_ASCII(FrameField.RAIN, 1);
            // DAY_OF_WEEK is one character, the six date/time fields two each, and SUMMER_TIME
            // one, 14 in all. Every field before them sits at the same offset as in the basic
            // layout.
            received_frame.AddDataField_ASCII(FrameField.DAY_OF_WEEK, 1);
            received_frame.AddDataField_ASCII(FrameField.DATE_DAY, 2);
            received_frame.AddDataField_ASCII(FrameField.DATE_MONTH, 2);
            received_frame.AddDataField_ASCII(FrameField.DATE_YEAR, 2);
            received_frame.AddDataField_ASCII(FrameField.TIME_HOUR, 2);
            received_frame.AddDataField_ASCII(FrameField.TIME_MINUTE, 2);
            received_frame.AddDataField_ASCII(FrameField.TIME_SECOND, 2);
            received_frame.AddDataField_ASCII(FrameField.SUMMER_TIME, 1);
            received_frame.AddDataField_ASCII(FrameField.CHECKSUM, 4);
            received_frame.AddDataField_ASCII(FrameField.END, 1);
            // 1 START + 20 readings + 14 calendar/clock + 4 CHECKSUM + 1 END = 40, the same total
            // as the basic type.
            received_frame.SetFrameLength(40);
            received_frame.SetStartAndEnd(Convert.ToByte('W'), 3);

            if (!received_frame.IsLengthConsistent())
                throw new System.Exception("Format conflicts with frame length value");

            List<WeatherStationPackage> received_package_lists = new List<WeatherStationPackage>();
            WeatherStationPackage received_package_1 = new WeatherStationPackage();
            received_package_1.AddFrame(received_frame);
            received_package_lists.Add(received_package_1);

            //Create weatherstation
            WeatherStation weather_station = new WeatherStation(device_name, serial_config, null, received_package_lists, WeatherStationType.P03_RS485_CET);

            return weather_station;
        }

        /// <summary>
        /// GPS variant: the CET fields without SUMMER_TIME, plus GPS_VALID and four GPS values.
        /// This gives a longer 61-character frame that starts with 'G'.
        /// </summary>
        private static WeatherStation Create_P03_RS485_GPS()
        {
            string device_name = "P03/3-RS485-GPS";

            //Serialconfig
            SerialConfig serial_config = new SerialConfig();
            serial_config.Baudrate = 19200;
            serial_config.DataBits = 8;
            serial_config.ParityBit = Parity.None;
            serial_config.StopBit = StopBits.One;

            //Format Resivedframe
            WeatherStationFrame received_frame = new WeatherStationFrame();
            received_frame.AddDataField_ASCII(FrameField.START, 1);
            received_frame.AddDataField_ASCII(FrameField.TEMP_OUTSIDE, 5);
            received_frame.AddDataField_ASCII(FrameField.SUN_SOUTH, 2);
            received_frame.AddDataField_ASCII(FrameField.SUN_WEST, 2);
            received_frame.AddDataField_ASCII(FrameField.SUN_EAST, 2);
            received_frame.AddDataField_ASCII(FrameField.TWILIGHT, 1);
            received_frame.AddDataField_ASCII(FrameField.LUX_DAYLIGHT, 3);
            received_frame.AddDataField_ASCII(FrameField.WIND, 4);
            received_frame.AddDataField_ASCII(FrameField.RAIN, 1);
            received_frame.AddDataField_ASCII(FrameField.DAY_OF_WEEK, 1);
            received_frame.AddDataField_ASCII(FrameField.DATE_DAY, 2);
            received_frame.AddDataField_ASCII(FrameField.DATE_MONTH, 2);
            received_frame.AddDataField_ASCII(FrameField.DATE_YEAR, 2);
            received_frame.AddDataField_ASCII(FrameField.TIME_HOUR, 2);
            received_frame.AddDataField_ASCII(FrameField.TIME_MINUTE, 2);
            received_frame.AddDataField_ASCII(FrameField.TIME_SECOND, 2);
            // GPS_VALID takes the position that SUMMER_TIME has in the CET layout. The four GPS
            // values after it are 5, 5, 6 and 5 characters wide.
            received_frame.AddDataField_ASCII(FrameField.GPS_VALID, 1);
            received_frame.AddDataField_ASCII(FrameField.GPS_AZIMUTH, 5);
            received_frame.AddDataField_ASCII(FrameField.GPS_ELEVATION, 5);
            received_frame.AddDataField_ASCII(FrameField.GPS_LENGTH, 6);
            received_frame.AddDataField_ASCII(FrameField.GPS_WIDTH, 5);
            received_frame.AddDataField_ASCII(FrameField.CHECKSUM, 4);
            received_frame.AddDataField_ASCII(FrameField.END, 1);
            // 1 START + 20 readings + 1 weekday + 12 date/time + 1 GPS_VALID + 21 GPS (5+5+6+5) +
            // 4 CHECKSUM + 1 END = 61.
            received_frame.SetFrameLength(61);
            // 'G' rather than 'W' as the start byte, with the same end value 3 as the other ASCII
            // layouts.
            received_frame.SetStartAndEnd(Convert.ToByte('G'), 3);

            if (!received_frame.IsLengthConsistent())
                throw new System.Exception("Format conflicts with frame length value");

            List<WeatherStationPackage> received_package_lists = new List<WeatherStationPackage>();
            WeatherStationPackage received_package_1 = new WeatherStationPackage();
            received_package_1.AddFrame(received_frame);
            received_package_lists.Add(received_package_1);

            //Create weatherstation
            WeatherStation weather_station = new WeatherStation(device_name, serial_config, null, received_package_lists, WeatherStationType.P03_RS485_GPS);

            return weather_station;
        }

        /// <summary>
        /// P03_SOMFY builder: 9600 baud, even parity, two received layouts in one package, a second
        /// package with a five-byte frame, and two named request sequences. It is the only builder
        /// that creates more than one frame or package.
        /// </summary>
        private static WeatherStation Create_P03_Somfy()
        {
            string device_name = "Animeo IB – Compact Sensor";

            //Serialconfig
            SerialConfig serial_config = new SerialConfig();
            serial_config.Baudrate = 9600;
            serial_config.DataBits = 8;
            serial_config.ParityBit = Parity.Even;
            serial_config.StopBit = StopBits.One;

            //Format Resivedframe
            WeatherStationFrame received_frame_sunintensitiy = new WeatherStationFrame();
            WeatherStationFrame received_frame_sunposition = new WeatherStationFrame();

            // This frame opens with a one-byte LENGTH and a one-byte COMMAND, not the three-byte
            // Modbus header. The sun values come east, south, west here, while the other layouts
            // list them south, west, east.
            received_frame_sunintensitiy.AddDataField_INT(FrameField.LENGTH, 1);
            received_frame_sunintensitiy.AddDataField_INT(FrameField.COMMAND, 1);
            received_frame_sunintensitiy.AddDataField_INT(FrameField.SUN_EAST, 2);
            received_frame_sunintensitiy.AddDataField_INT(FrameField.SUN_SOUTH, 2);
            received_frame_sunintensitiy.AddDataField_INT(FrameField.SUN_WEST, 2);
            // Ten NO_DATA bytes separate the sun values from WIND, and two more separate WIND from
            // TEMP_OUTSIDE. TEMP_OUTSIDE and WIND are one byte each here, not two as in the Modbus
            // layouts.
            received_frame_sunintensitiy.AddDataField_INT(FrameField.NO_DATA, 10);
            received_frame_sunintensitiy.AddDataField_INT(FrameField.WIND, 1);
            received_frame_sunintensitiy.AddDataField_INT(FrameField.NO_DATA, 2);
            received_frame_sunintensitiy.AddDataField_INT(FrameField.TEMP_OUTSIDE, 1);
            received_frame_sunintensitiy.AddDataField_INT(FrameField.RAIN, 1);
            received_frame_sunintensitiy.AddDataField_INT(FrameField.NO_DATA, 1);
            received_frame_sunintensitiy.AddDataField_ASCII(FrameField.CHECKSUM, 1);
            // 2 header + 6 sun + 10 NO_DATA + 1 wind + 2 NO_DATA + 1 temperature + 1 rain + 1
            // NO_DATA + 1 checksum = 25.
            received_frame_sunintensitiy.SetFrameLength(25);
            received_frame_sunintensitiy.SetStartAndEnd(0x00, 0x00);
            // A one-byte CRC8 check value, matching the single CHECKSUM byte. The sun-position
            // frame below uses the same kind of checker.
            received_frame_sunintensitiy.SetErrorChecker(new ErrorChecker(Delimiter.NONE, CheckValue.BINARY_CRC8));

            if (! received_frame_sunintensitiy.IsLengthConsistent())
                throw new System.Exception("Format conflicts with frame length value");

            // The sun-position frame has the same two-byte header. Its clock and calendar values
            // are one byte each, except DATE_YEAR, DAY_MINUTES and DAYS_SINCE_2000, which take
            // two. The time fields come seconds first.
            received_frame_sunposition.AddDataField_INT(FrameField.LENGTH, 1);
            received_frame_sunposition.AddDataField_INT(FrameField.COMMAND, 1);
            received_frame_sunposition.AddDataField_INT(FrameField.TIME_SECOND, 1);
            received_frame_sunposition.AddDataField_INT(FrameField.TIME_MINUTE, 1);
            received_frame_sunposition.AddDataField_INT(FrameField.TIME_HOUR, 1);
            received_frame_sunposition.AddDataField_INT(FrameField.DAY_OF_WEEK, 1);
            received_frame_sunposition.AddDataField_INT(FrameField.DATE_DAY, 1);
            received_frame_sunposition.AddDataField_INT(FrameField.DATE_MONTH, 1);
            received_frame_sunposition.AddDataField_INT(FrameField.DATE_YEAR, 2);
            received_frame_sunposition.AddDataField_INT(FrameField.SUMMER_TIME, 1);
            received_frame_sunposition.AddDataField_INT(FrameField.DAY_MINUTES, 2);
            received_frame_sunposition.AddDataField_INT(FrameField.DAYS_SINCE_2000, 2);
            received_frame_sunposition.AddDataField_INT(FrameField.NO_DATA, 1);
            received_frame_sunposition.AddDataField_INT(FrameField.GPS_VALID, 1);
            received_frame_sunposition.AddDataField_ASCII(FrameField.CHECKSUM, 1);
            // 2 header + 3 time + 3 weekday/day/month + 2 year + 1 summer time + 2 day minutes + 2
            // days count + 1 NO_DATA + 1 GPS_VALID + 1 checksum = 18.
            received_frame_sunposition.SetFrameLength(18);
            received_frame_sunposition.SetStartAndEnd(0x00, 0x00);
            received_frame_sunposition.SetErrorChecker(new ErrorChecker(Delimiter.NONE, CheckValue.BINARY_CRC8));

            if (! received_frame_sunposition.IsLengthConsistent())
                throw new System.Exception("Format conflicts with frame length value"); 

            //Response frame
            WeatherStationFrame response_frame = new WeatherStationFrame();
            // Five bytes: LENGTH, COMMAND, two NO_DATA bytes and a CHECKSUM byte. SetStartAndEnd
            // is never called for this frame, and its error checker uses CheckValue.NONE even
            // though a CHECKSUM field is laid out.
            response_frame.AddDataField_INT(FrameField.LENGTH, 1);
            response_frame.AddDataField_INT(FrameField.COMMAND, 1);
            response_frame.AddDataField_INT(FrameField.NO_DATA, 2);
            response_frame.AddDataField_INT(FrameField.CHECKSUM, 1);
            response_frame.SetFrameLength(5);
            response_frame.SetErrorChecker(new ErrorChecker(Delimiter.NONE, CheckValue.NONE));

            if (!response_frame.IsLengthConsistent())
                throw new System.Exception("Format conflicts with frame length value");

            // The list ends up with two packages. Index 0 holds both received frames, sun
            // intensity first and sun position second; index 1 holds only the response frame.
            List<WeatherStationPackage> received_package_lists = new List<WeatherStationPackage>();

            //Package 1
            WeatherStationPackage package_1 = new WeatherStationPackage();
            WeatherStationPackage package_2 = new WeatherStationPackage();

            package_1.AddFrame(received_frame_sunintensitiy);
            package_1.AddFrame(received_frame_sunposition);

            package_2.AddFrame(response_frame);

            received_package_lists.Add(package_1);
            received_package_lists.Add(package_2);

            //Hard coded readings
            Dictionary<string, byte[]> send_frames = new Dictionary<string, byte[]>();
            // Two named request sequences: "Data" with three bytes and "Acknowledge" with ten.
            // This is the only type with more than one key, and the keys must differ for both Add
            // calls to succeed.
            send_frames.Add("Data", new byte[] { 0x03, 0x0F, 0x5F});
            send_frames.Add("Acknowledge", new byte[] { 0x0A, 0x07, 0x40, 0x40, 0x40, 0x40, 0x00, 0xFF, 0xFF, 0x3C });

            //Create weatherstation
            WeatherStation weather_station = new WeatherStation(device_name, serial_config, send_frames, received_package_lists, WeatherStationType.P03_SOMFY);

            return weather_station;
        }

        /// <summary>
        /// P04 basic variant: the same serial settings, start byte 'W' and field order as the P03
        /// basic type, but without the 14-character NO_DATA gap, so the frame is 26 characters
        /// instead of 40.
        /// </summary>
        private static WeatherStation Create_P04_RS485_basic()
        {
            string device_name = "P04/3-RS485 basic";

            //Serialconfig
            SerialConfig serial_config = new SerialConfig();
            serial_config.Baudrate = 19200;
            serial_config.DataBits = 8;
            serial_config.ParityBit = Parity.None;
            serial_config.StopBit = StopBits.One;

            //Format Resivedframe
            WeatherStationFrame received_frame = new WeatherStationFrame();
            received_frame.AddDataField_ASCII(FrameField.START, 1);
            received_frame.AddDataField_ASCII(FrameField.TEMP_OUTSIDE, 5);
            received_frame.AddDataField_ASCII(FrameField.SUN_SOUTH, 2);
            received_frame.AddDataField_ASCII(FrameField.SUN_WEST, 2);
            received_frame.AddDataField_ASCII(FrameField.SUN_EAST, 2);
            received_frame.AddDataField_ASCII(FrameField.TWILIGHT, 1);
            received_frame.AddDataField_ASCII(FrameField.LUX_DAYLIGHT, 3);
            received_frame.AddDataField_ASCII(FrameField.WIND, 4);
            received_frame.AddDataField_ASCII(FrameField.RAIN, 1);
            received_frame.AddDataField_ASCII(FrameField.CHECKSUM, 4);
            received_frame.AddDataField_ASCII(FrameField.END, 1);
            // 1 START + 20 readings + 4 CHECKSUM + 1 END = 26.
            received_frame.SetFrameLength(26);
            received_frame.SetStartAndEnd(Convert.ToByte('W'), 3);

            if (!received_frame.IsLengthConsistent())
                throw new System.Exception("Format conflicts with frame length value");

            List<WeatherStationPackage> received_package_lists = new List<WeatherStationPackage>();
            WeatherStationPackage received_package_1 = new WeatherStationPackage();
            received_package_1.AddFrame(received_frame);
            received_package_lists.Add(received_package_1);

            //Create weatherstation
            WeatherStation weather_station = new WeatherStation(device_name, serial_config, null, received_package_lists, WeatherStationType.P04_RS485_basic);

            return weather_station;
        }

        /// <summary>
        /// The field layout, the length of 40 and the start byte 'W' match the P03 CET type. Only
        /// the device name and the WeatherStationType passed to the constructor differ.
        /// </summary>
        private static WeatherStation Create_P04_RS485_CET()
        {
            string device_name = "P04/3-RS485-CET";

            //Serialconfig
            SerialConfig serial_config = new SerialConfig();
            serial_config.Baudrate = 19200;
            serial_config.DataBits = 8;
            serial_config.ParityBit = Parity.None;
            serial_config.StopBit = StopBits.One;

            //Format Resivedframe
            WeatherStationFrame received_frame = new WeatherStationFrame();
            received_frame.AddDataField_ASCII(FrameField.START, 1);
            received_frame.AddDataField_ASCII(FrameField.TEMP_OUTSIDE, 5);
            received_frame.AddDataField_ASCII(FrameField.SUN_SOUTH, 2);
            received_frame.AddDataField_ASCII(FrameField.SUN_WEST, 2);
            received_frame.AddDataField_ASCII(FrameField.SUN_EAST, 2);
            received_frame.AddDataField_ASCII(FrameField.TWILIGHT, 1);
            received_frame.AddDataField_ASCII(FrameField.LUX_DAYLIGHT, 3);
            received_frame.AddDataField_ASCII(FrameField.WIND, 4);
            received_frame.AddDataField_ASCII(FrameField.RAIN, 1);
            received_frame.AddDataField_ASCII(FrameField.DAY_OF_WEEK, 1);
            received_frame.AddDataField_ASCII(FrameField.DATE_DAY, 2);
            received_frame.AddDataField_ASCII(FrameField.DATE_MONTH, 2);
            received_frame.AddDataField_ASCII(FrameField.DATE_YEAR, 2);
            received_frame.AddDataField_ASCII(FrameField.TIME_HOUR, 2);
            received_frame.AddDataField_ASCII(FrameField.TIME_MINUTE, 2);
            received_frame.AddDataField_ASCII(FrameField.TIME_SECOND, 2);
            received_frame.AddDataField_ASCII(FrameField.SUMMER_TIME, 1);
            received_frame.AddDataField_ASCII(FrameField.CHECKSUM, 4);
            received_frame.AddDataField_ASCII(FrameField.END, 1);
            // 1 START + 20 readings + 14 calendar/clock + 4 CHECKSUM + 1 END = 40.
            received_frame.SetFrameLength(40);
            received_frame.SetStartAndEnd(Convert.ToByte('W'), 3);

            if (!received_frame.IsLengthConsistent())
                throw new System.Exception("Format conflicts with frame length value");

            List<WeatherStationPackage> received_package_lists = new List<WeatherStationPackage>();
            WeatherStationPackage received_package_1 = new WeatherStationPackage();
            received_package_1.AddFrame(received_frame);
            received_package_lists.Add(received_package_1);

            //Create weatherstation
            WeatherStation weather_station = new WeatherStation(device_name, serial_config, null, received_package_lists, WeatherStationType.P04_RS485_CET);

            return weather_station;
        }

        /// <summary>
        /// Same layout, 61-character length and start byte 'G' as the P03 GPS type. Only the name
        /// and the type value passed to the constructor differ.
        /// </summary>
        private static WeatherStation Create_P04_RS485_GPS()
        {
            string device_name = "P04/3-RS485-GPS";

            //Serialconfig
            SerialConfig serial_config = new SerialConfig();
            serial_config.Baudrate = 19200;
            serial_config.DataBits = 8;
            serial_config.ParityBit = Parity.None;
            serial_config.StopBit = StopBits.One;
             
            //Format Resivedframe
            WeatherStationFrame received_frame = new WeatherStationFrame();
            received_frame.AddDataField_ASCII(FrameField.START, 1);
            received_frame.AddDataField_ASCII(FrameField.TEMP_OUTSIDE, 5);
            received_frame.AddDataField_ASCII(FrameField.SUN_SOUTH, 2);
            received_frame.AddDataField_ASCII(FrameField.SUN_WEST, 2);
            received_frame.AddDataField_ASCII(FrameField.SUN_EAST, 2);
            received_frame.AddDataField_ASCII(FrameField.TWILIGHT, 1);
            received_frame.AddDataField_ASCII(FrameField.LUX_DAYLIGHT, 3);
            received_frame.AddDataField_ASCII(FrameField.WIND, 4);
            received_frame.AddDataField_ASCII(FrameField.RAIN, 1);
            received_frame.AddDataField_ASCII(FrameField.DAY_OF_WEEK, 1);
            received_frame.AddDataField_ASCII(FrameField.DATE_DAY, 2);
            received_frame.AddDataField_ASCII(FrameField.DATE_MONTH, 2);
            received_frame.AddDataField_ASCII(FrameField.DATE_YEAR, 2);
            received_frame.AddDataField_ASCII(FrameField.TIME_HOUR, 2);
            received_frame.AddDataField_ASCII(FrameField.TIME_MINUTE, 2);
            received_frame.AddDataField_ASCII(FrameField.TIME_SECOND, 2);
            received_frame.AddDataField_ASCII(FrameField.GPS_VALID, 1);
            received_frame.AddDataField_ASCII(FrameField.GPS_AZIMUTH, 5);
            received_frame.AddDataField_ASCII(FrameField.GPS_ELEVATION, 5);
            received_frame.AddDataField_ASCII(FrameField.GPS_LENGTH, 6);
            received_frame.AddDataField_ASCII(FrameField.GPS_WIDTH, 5);
            received_frame.AddDataField_ASCII(FrameField.CHECKSUM, 4);
            received_frame.AddDataField_ASCII(FrameField.END, 1);
            // 1 START + 20 readings + 1 weekday + 12 date/time + 1 GPS_VALID + 21 GPS + 4 CHECKSUM
            // + 1 END = 61.
            received_frame.SetFrameLength(61);
            received_frame.SetStartAndEnd(Convert.ToByte('G'), 3);

            if (!received_frame.IsLengthConsistent())
                throw new System.Exception("Format conflicts with frame length value");

            List<WeatherStationPackage> received_package_lists = new List<WeatherStationPackage>();
            WeatherStationPackage received_package_1 = new WeatherStationPackage();
            received_package_1.AddFrame(received_frame);
            received_package_lists.Add(received_package_1);

            //Create weatherstation
            WeatherStation weather_station = new WeatherStation(device_name, serial_config, null, received_package_lists, WeatherStationType.P04_RS485_GPS);

            return weather_station;
        }
        #endregion
        #endregion
    }
}
