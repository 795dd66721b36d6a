/*
 * Keeps, for each data field id, the text box and label that show that field, and fills them from
 * a WeatherStation. SelectDataFields clears every box and enables or greys each pair by whether
 * the station offers the field. UpdateData then writes only the fields the station offers,
 * choosing the text conversion by station type, and ClearData empties those same fields. The three
 * Convert methods turn the raw bytes of one field into display text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace WetterstationCOM
{
    /// <summary>
    /// Klasse die einzelne Datenfelder der Wetterstation anzeigt
    /// </summary>
    class DataViewer
    {
        /// <summary>
        /// Both maps share the same keys, since AddViewer fills them together.
        /// </summary>
        private Dictionary<int, TextBox> textbox_lookup;
        private Dictionary<int, Label> label_lookup;

        public DataViewer()
        {
            textbox_lookup = new Dictionary<int, TextBox>();
            label_lookup = new Dictionary<int, Label>();
        }
        public void AddViewer(int p_data_field, TextBox p_texbox, Label p_label)
        {
            // A field id that is already registered makes Add throw here, before the label map is
            // touched, so the two maps stay in step.
            textbox_lookup.Add(p_data_field, p_texbox);
            label_lookup.Add(p_data_field, p_label);
        }
        public void SelectDataFields(WeatherStation ws)
        {
            int[] fields = textbox_lookup.Keys.ToArray();
            foreach(int field in fields)
            {
                textbox_lookup[field].Clear();
                // Availability sets both the box's Enabled state and the label colour, so a field
                // the station lacks appears greyed out.
                if (ws.IsDataAvailable(field))
                {
                    textbox_lookup[field].Enabled = true;
                    label_lookup[field].ForeColor = Color.Black;
                }
                else
                {
                    textbox_lookup[field].Enabled = false;
                    label_lookup[field].ForeColor = Color.LightGray;
                }
            }
        }
        /// <summary>
        /// Aktualisiert die angezeigten Datenfelder mit den Daten aus der übergebenen Wetterstation
        /// </summary>
        public void UpdateData(WeatherStation ws)
        {
            foreach (int field in textbox_lookup.Keys)
            {
                if (ws.IsDataAvailable(field))  // textbox ist auch nur dann überhaupt aktiviert wenn das Datenfeld verfügbar ist
                {
                    byte[] value = ws.GetValue(field);
                    string str = "";

                    // Modbus types get scaling and hemisphere text, the Somfy type gets the OK/NOK
                    // swap, and the RS485 types get plus and zero trimming; any other type shows
                    // the bytes as plain ASCII.
                    if ( ws.StationType == WeatherStationType.P03_MODBUS || ws.StationType == WeatherStationType.P03_MODBUS_GPS)
                        str = ConvertValueModbus(ws, field);
                    else if (ws.StationType == WeatherStationType.P03_SOMFY)
                        str = ConvertValueAnimeo(ws, field);
                    else if (ws.StationType == WeatherStationType.P03_RS485_basic || ws.StationType == WeatherStationType.P03_RS485_CET ||
                        ws.StationType == WeatherStationType.P03_RS485_GPS || ws.StationType == WeatherStationType.P04_RS485_basic ||
                        ws.StationType == WeatherStationType.P04_RS485_CET || ws.StationType == WeatherStationType.P04_RS485_GPS)
                        str = ConvertValueASCII(ws, field);
                    else
                        str = Encoding.ASCII.GetString(value);

                    textbox_lookup[field].Text = str;
                }
            }
        }
        /// <summary>
        /// Löscht alle Variablen in den Textboxen der Weterstation
        /// </summary>
        public void ClearData(WeatherStation ws)
        {
            foreach (int field in textbox_lookup.Keys)
            {
                // Only fields the station offers are emptied; the other boxes keep their text
                // until SelectDataFields clears them.
                if (ws.IsDataAvailable(field))
                {
                    textbox_lookup[field].Text = "";
                }
            }
        }
        /// <summary>
        /// Wandelt die Bytes in einen String um
        /// </summary>
        public string ConvertValueASCII(WeatherStation ws, int p_id)
        {
            string str = Encoding.ASCII.GetString(ws.GetValue(p_id));
            if (p_id == FrameField.TEMP_OUTSIDE || p_id == FrameField.GPS_ELEVATION)
            {
                // Only a leading plus is dropped, so "+21.5" becomes "21.5" while "-3.0" keeps its
                // minus.
                if (str[0] == '+') // bei temperatur soll das Plus ausgeblendet werden
                    str = str.Remove(0, 1);
            }
            if (p_id == FrameField.TEMP_OUTSIDE || p_id == FrameField.SUN_WEST || p_id == FrameField.SUN_SOUTH || p_id == FrameField.SUN_EAST ||
                p_id == FrameField.LUX_DAYLIGHT || p_id == FrameField.WIND || p_id == FrameField.GPS_AZIMUTH || p_id == FrameField.GPS_ELEVATION ||
                p_id == FrameField.GPS_LENGTH || p_id == FrameField.GPS_WIDTH)
            {
                // The numeric fields listed above are passed through
                // StringHelper.RemoveLeadingZerosFromString; every other field keeps its text as
                // sent.
                str = StringHelper.RemoveLeadingZerosFromString(str);
            }
            return str;
        }
        /// <summary>
        /// Konvertiert Bytes in Strings, die bei Modbus interpretiert werden müssen (hexadezimal, negative Zahlen)
        /// </summary>
        public string ConvertValueModbus(WeatherStation ws, int p_id)
        {
            int value;
            string str = "";
            if (p_id == FrameField.TEMP_OUTSIDE || p_id == FrameField.WIND || p_id == FrameField.GPS_AZIMUTH || p_id == FrameField.GPS_ELEVATION)
            {
                // These values arrive as ASCII decimal integers in tenths, so the text "-123"
                // parses to -123 and is shown as -12.3. If parsing fails, the field shows an empty
                // string.
                if (int.TryParse(Encoding.ASCII.GetString(ws.GetValue(p_id)), out value))
                {
                    // The float is formatted with the current culture, so the decimal separator
                    // follows the system settings.
                    str = ((value) / 10.0f).ToString();
                }   
            }
            else if (p_id == FrameField.GPS_LENGTH || p_id == FrameField.GPS_WIDTH)
            {
                if (int.TryParse(Encoding.ASCII.GetString(ws.GetValue(p_id)), out value))
                {
                    if (p_id == FrameField.GPS_LENGTH)
                    {
                        // The sign picks the hemisphere word and the number is shown without it,
                        // so -1234 shows as the West text followed by 12.34.
                        if(value < 0)
                            str = LocalizedText.Frame_Field_West + " ";
                        else
                            str = LocalizedText.Frame_Field_East + " ";
                    }
                    if (p_id == FrameField.GPS_WIDTH)
                    {
                        if(value < 0)
                            str = LocalizedText.Frame_Field_South + " ";
                        else
                            str = LocalizedText.Frame_Field_North + " ";
                    }
                    // Coordinates are in hundredths: 4815 on GPS_WIDTH gives the North text, a
                    // space and 48.15.
                    str += (Math.Abs(value) / 100.0).ToString(); 
                }
            }
            else
            {
                str = Encoding.ASCII.GetString(ws.GetValue(p_id));
            }
            return str;
        }
        /// <summary>
        /// Konvertiert Byte in Strings, die bei Animeo interpretiert werden müssen (defekte Variablen)
        /// </summary>
        public string ConvertValueAnimeo(WeatherStation ws, int p_id)
        {
            string str = "";
            string origin = Encoding.ASCII.GetString(ws.GetValue(p_id));
            if (p_id == FrameField.GPS_VALID)
            {
                // For GPS_VALID the two texts are swapped, so "NOK" shows as "OK" and "OK" as
                // "NOK"; any other text leaves the field empty.
                if (origin == "NOK") str = "OK";
                if (origin == "OK") str = "NOK";
            }
            else
            {
                str = origin;
            }
            return str;
        }
    }
}
