/*
 * Renders a line of bytes into the shared TextBox as hex text: each byte's ByteToHexString result
 * followed by a space, with a newline at the end.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace WetterstationCOM
{
    public class HexLineViewer : LineViewer
    {
        #region Members
        private HexBuffer hex_buffer;
        #endregion

        #region Constructor
        public HexLineViewer(TextBox p_textbox) : base(p_textbox)
        {
            hex_buffer = new HexBuffer();
        }
        #endregion

        #region Methods
        protected override void UpdateText(byte[] p_line)
        {
            // A null line leaves the previous text in place, matching LineViewer.UpdateData, which
            // also keeps the old bytes.
            if (p_line == null)
                return;

            List<string> hex_line = SerialDataConverter.ByteArrayToHexStringList(p_line);

            // The text is rebuilt from empty, so only the current line is shown.
            txt_line.Text = "";

            foreach (string hex_string in hex_line)
            {
                txt_line.Text += hex_string + " ";
            }

            txt_line.Text += '\n';
        }
        #endregion
    }
}
