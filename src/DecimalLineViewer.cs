using System.Collections.Generic;
using System.Windows.Forms;

namespace WetterstationCOM
{
    /// <summary>
    /// Klasse die eine empfangene Datenzeile dem Benutzer anzeigt.
    /// </summary>
    public class DecimalLineViewer : LineViewer
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DecimalLineViewer(TextBox p_textbox)
            :base(p_textbox)
        {

        }
        protected override void UpdateText(byte[] p_line)
        {
            // A null line keeps the last text displayed.
            if (p_line == null)
                return;
            // Each byte becomes one decimal token, so {72,105} is shown as "72 105 ".
            List<string> str_list = SerialDataConverter.ByteArrayToDecimalStringList(p_line);

            txt_line.Text = "";
            foreach (string str in str_list)
            {
                // Each append sets the TextBox text again, so the work grows with line length.
                txt_line.Text += str + " ";
            }
            txt_line.Text += "\n";
        }
    }
}
