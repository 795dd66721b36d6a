/*
 * Named integer keys for frame fields, grouped into a base package, an extended package and a
 * third package with command and addressing fields.
 */
using System;

namespace WetterstationCOM
{
    //Offset der jeweiligen Array-Elemente werden hier festgelegt
    static class FrameField
    {
        /// <summary>
        /// The members are static readonly rather than const, so their values are fixed at run time
        /// and cannot serve as case labels in a switch.
        /// </summary>
        public static readonly int START = 0;
        public static readonly int END = 1;
        /// <summary>
        /// Related fields share a block of values, such as the three sun fields at 20, 21 and 22
        /// and the date parts at 80 to 82, with gaps left between blocks.
        /// </summary>
        public static readonly int TEMP_OUTSIDE = 10;
        public static readonly int SUN_SOUTH = 20;
        public static readonly int SUN_WEST = 21;
        public static readonly int SUN_EAST = 22;
        public static readonly int TWILIGHT = 30;
        public static readonly int LUX_DAYLIGHT = 40;
        public static readonly int WIND = 50;
        public static readonly int RAIN = 60;
        public static readonly int DAY_OF_WEEK = 70;
        public static readonly int DATE = 75;
        public static readonly int DATE_DAY = 80;
        public static readonly int DATE_MONTH = 81;
        public static readonly int DATE_YEAR = 82;
        public static readonly int TIME = 85;
        public static readonly int TIME_HOUR = 90;
        public static readonly int TIME_MINUTE = 91;
        public static readonly int TIME_SECOND = 92;
        public static readonly int DAY_MINUTES = 95;
        public static readonly int DAYS_SINCE_2000 = 97;
        public static readonly int CHECKSUM = 100;

        //-------------------------------Paket #2 mit erweiterten Daten----------------------------------
        public static readonly int SUMMER_TIME = 200;
        public static readonly int GPS_VALID = 300;
        public static readonly int GPS_AZIMUTH = 310;
        public static readonly int GPS_ELEVATION = 320;
        public static readonly int GPS_LENGTH = 340;
        public static readonly int GPS_WIDTH = 360;
        /// <summary>
        /// NO_DATA lies far above every other value here, which otherwise top out at 600.
        /// </summary>
        public static readonly int NO_DATA = 100000;

        //--------------------------------Paket #3 mit erweitert + feature req---------------------------
        public static readonly int LENGTH = 380;
        public static readonly int COMMAND = 400;
        public static readonly int SLAVE_ADDR = 500;
        public static readonly int BYTE_COUNT = 600;
    }
}
