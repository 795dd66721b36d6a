/*
 * Wraps one status-strip label, writing informational text in black and warnings in red.
 */
using System.Windows.Forms;
using System.Drawing;

namespace WetterstationCOM
{
    class StatusBar
    {

        private ToolStripStatusLabel status_label;

        public StatusBar(ToolStripStatusLabel p_status_label)
        {
            status_label = p_status_label;
        }

        public void PrintInfo(string msg)
        {
            status_label.ForeColor = Color.Black;
            status_label.Text = msg;
        }
        public void PrintWarning(string msg)
        {
            status_label.ForeColor = Color.Red;
            status_label.Text = msg;
        }

        /// <summary>
        /// Clear empties the text but leaves the colour, since each Print method sets its own
        /// colour before writing.
        /// </summary>
        public void Clear()
        {
            status_label.Text = "";
        }
    }
}
