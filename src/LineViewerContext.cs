/*
 * Switches one TextBox between character, hex and decimal views of the same line. Three viewers
 * share the box, each with its own stored bytes. The radio buttons' CheckedChanged events pick the
 * active viewer, which receives the line held by the previous one and redraws it, and the text
 * colour changes with it. Update and Clear go to the active viewer only.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace WetterstationCOM
{
    class LineViewerContext
    {
        #region Members
        private LineViewer current_viewer;

        private List<LineViewer> lineViewerList;

        private RadioButton rb_ascii;
        private RadioButton rb_hex;
        private RadioButton rb_deci;

        private TextBox txt_line;
        #endregion

        #region Constructor
        public LineViewerContext(TextBox p_textbox, RadioButton p_rb_ascii, RadioButton p_rb_hex, RadioButton p_rb_deci)
        {
            txt_line = p_textbox;

            rb_ascii = p_rb_ascii;
            rb_hex = p_rb_hex;
            rb_deci = p_rb_deci;

            rb_ascii.CheckedChanged += OnRadioButtonChanged;
            rb_hex.CheckedChanged += OnRadioButtonChanged;
            rb_deci.CheckedChanged += OnRadioButtonChanged;

            lineViewerList = new List<LineViewer>();

            // Positions 0, 1 and 2 are fixed, and OnRadioButtonChanged relies on them.
            lineViewerList.Add(new CharLineViewer(p_textbox));
            lineViewerList.Add(new HexLineViewer(p_textbox));
            lineViewerList.Add(new DecimalLineViewer(p_textbox));

            // The list and current_viewer are set before the button is checked, because Checked =
            // true raises CheckedChanged, whose handler calls SelectViewer and reads
            // current_viewer; if the button was already checked, no event fires.
            current_viewer = lineViewerList[0]; 
            p_rb_ascii.Checked = true; 
        }
        #endregion

        #region Methods
        public void Update(byte[] p_line)
        {
            current_viewer.Update(p_line);
        }

        public void Clear()
        {
            // Inactive viewers keep their old bytes, which has no effect because SelectViewer
            // replaces them on the next switch.
            current_viewer.Clear();
        }

        private void SelectViewer(LineViewer p_next_viewer)
        {          
            // Read before switching, because CurrentLine reads from whichever viewer is active.
            byte[] byte_array = CurrentLine;

            current_viewer = p_next_viewer;
            current_viewer.Update(byte_array);
        }

        private void OnRadioButtonChanged(Object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender; 
            
            // CheckedChanged also fires on the button that becomes unchecked; only the newly
            // checked one acts.
            if (button.Checked)
            {
                if (button == rb_ascii)
                {
                    SelectViewer(lineViewerList[0]);
                    txt_line.ForeColor = Color.DarkRed;
                }
                else if (button == rb_hex)
                {
                    SelectViewer(lineViewerList[1]);
                    txt_line.ForeColor = Color.Blue;
                }
                else if (button == rb_deci)
                {
                    SelectViewer(lineViewerList[2]);
                    txt_line.ForeColor = Color.Green;
                }
            }
        }
        #endregion

        #region Properties
        public byte[] CurrentLine { get { return current_viewer.Line; } } 
        #endregion
    }
}
