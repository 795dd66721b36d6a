/*
 * Enumerations naming frame delimiter layouts, check-value schemes (ASCII or binary checksum and
 * CRC variants) and weather station models.
 */
namespace WetterstationCOM
{
    public enum Delimiter{START,END,START_END,NONE};
    public enum CheckValue { NONE, ASCII_CHECKSUM, ASCII_CRC8, ASCII_CRC16, BINARY_CHECKSUM, BINARY_CRC8, BINARY_CRC16 }
    public enum WeatherStationType : int { P03_MODBUS, P03_MODBUS_GPS, P03_RS485_basic, P03_RS485_CET, P03_RS485_GPS, P04_RS485_basic, P04_RS485_CET, P04_RS485_GPS, P03_SOMFY}
}
