/*
 * Shows one received serial line in the base viewer's text box as character strings separated by
 * spaces, replacing the previous text.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace WetterstationCOM
{
    /// <summary>
    /// Klasse die eine empfangene Datenzeile dem Benutzer anzeigt
    /// </summary>
    public class CharLineViewer : LineViewer
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CharLineViewer(TextBox p_textbox)
            :base(p_textbox)
        {

        }
        protected override void UpdateText(byte[] p_line)
        {
            if (p_line == null)
                return;
            List<string> str_list = SerialDataConverter.ByteArrayToCharStringList(p_line);
            
            // The box is emptied first, then each entry is appended with a trailing space and a
            // newline closes the line; a null line keeps the old text.
            txt_line.Text = "";
            foreach (string str in str_list)
            {
                txt_line.Text += str + " ";
            }
            txt_line.Text += "\n";
        }
    }
}
