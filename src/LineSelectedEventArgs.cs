/*
 * Event data carrying one line of bytes; the constructor keeps the given array reference and
 * SelectedLine returns that same array, so a change to it is seen by every holder.
 */
using System;
using System.Windows.Forms;

namespace WetterstationCOM
{
    public class LineSelectedEventArgs : EventArgs
    {
        #region Members
        byte[] selected_line;
        #endregion

        #region Constructor
        public LineSelectedEventArgs(byte[] p_selected_line)
        {
            selected_line = p_selected_line;
        }
        #endregion

        #region Properties
        public byte[] SelectedLine
        {
            get { return selected_line; }
        }
        #endregion
    }
}
