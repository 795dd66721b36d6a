/*
 * Base for viewers that show one line of serial bytes in a TextBox. Update first stores the bytes
 * and then calls the subclass's UpdateText to draw them, and Line hands out a copy of what was
 * stored.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WetterstationCOM
{
    public abstract class LineViewer
    {
        #region Members
        protected TextBox txt_line;
        protected List<byte> line_data;
        #endregion

        #region Constructor
        public LineViewer(TextBox p_textbox)
        {
            txt_line = p_textbox;
            line_data = new List<byte>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// ToArray returns a new array, so callers cannot change the stored line through it.
        /// </summary>
        public byte[] Line { get { return line_data.ToArray(); } }
        #endregion

        protected abstract void UpdateText(byte[] p_line);

        public void Update(byte[] p_line)
        {
            UpdateData(p_line); 
            UpdateText(p_line);
        }

        private void UpdateData(byte[] p_line)
        {
            // Null keeps the previously stored line instead of clearing it.
            if (p_line == null)
                return;

            line_data = p_line.ToList();
        }

        public void Clear()
        {
            // The stored line is dropped with the text, so a cleared viewer holds no line to send
            // or redraw.
            txt_line.Clear();
            line_data.Clear();
        }
    }
}
