/*
 * Shows incoming serial data as text in a RichTextBox while keeping every added chunk as raw bytes
 * in byte_buffer, in arrival order. A left click selects the clicked line, records its number and
 * text, and raises LineSelectedEventHandler with the bytes stored at that line's index. Appending
 * text fires TextChanged, which moves the caret to the end and scrolls, and KeepSelectedLine then
 * restores the highlight on the chosen line.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WetterstationCOM
{
    class SerialTerminal
    {
        private const int MAX_LINES = 10000;

        private RichTextBox textbox_out;

        private int selected_line;
        private string sel_line_text;
        private List<byte[]> byte_buffer;

        public event EventHandler<LineSelectedEventArgs> LineSelectedEventHandler;

        public SerialTerminal(RichTextBox p_textBox)
        {
            textbox_out = p_textBox;
            textbox_out.MouseDown += Textbox_MouseDown;
            textbox_out.TextChanged += Textbox_TextChanged;
            byte_buffer = new List<byte[]>();
        }

        public void Clear()
        {
            byte_buffer.Clear();
            textbox_out.Text = string.Empty;
            selected_line = -1;
        }

        public void AddData(byte[] p_data)
        {
            if (p_data.Length == 0) return;
            // Past MAX_LINES lines new data is dropped from both the text and byte_buffer, which
            // keeps their counts in step.
            if (textbox_out.Lines.Length > MAX_LINES) return;

            byte_buffer.Add(p_data);
            textbox_out.AppendText(SerialDataConverter.ByteArrayToCharString(p_data) + '\n');
            KeepSelectedLine();
        }

        /// <summary>
        /// Appends without a newline, so several chunks can share one text line while each still
        /// takes its own byte_buffer slot; line index and buffer index coincide only for chunks
        /// added by AddData.
        /// </summary>
        public void AddStreamData(byte[] p_data)
        {
            if (p_data.Length == 0) return;
            if (textbox_out.Lines.Length > MAX_LINES) return;

            byte_buffer.Add(p_data);
            textbox_out.AppendText(SerialDataConverter.ByteArrayToCharString(p_data));
            KeepSelectedLine();
        }

        private void KeepSelectedLine()
        {
            if (selected_line <= 0) return;
            int selectionStart = textbox_out.GetFirstCharIndexFromLine(selected_line);

            string curline = textbox_out.Lines[selected_line];
            textbox_out.Select(selectionStart, curline.Length);
        }

        private void UpdateSelectedLine()
        {
            if (textbox_out.Lines.Length == 0) return;
            int selectionStart = textbox_out.GetFirstCharIndexOfCurrentLine();
            int curline_num = textbox_out.GetLineFromCharIndex(selectionStart);
            string curline_text = GetLineText(curline_num);
            if (curline_text == string.Empty) return;
            selected_line = curline_num;
            sel_line_text = curline_text;
            textbox_out.Select(selectionStart, curline_text.Length);

            // Exceptions from reading the buffer or from subscribers are swallowed so they do not
            // propagate out of the mouse handler.
            if (LineSelectedEventHandler != null)
            {
                try
                {
                    OnLineSelect();
                }
                catch { }
            }
        }

        private void OnLineSelect()
        {
            byte[] data = GetSelectedLineBytes();
            if (data.Length != 0)
            {
                LineSelectedEventHandler(this, new LineSelectedEventArgs(data));
            }
        }

        private byte[] GetLineBytes(int line)
        {
            return byte_buffer[line];
        }

        public byte[] GetSelectedLineBytes()
        {
            // Throws ArgumentOutOfRangeException when selected_line is -1 or has no buffered
            // chunk.
            return byte_buffer[selected_line];
        }

        private string GetLineText(int line)
        {
            int lineIndex = textbox_out.GetFirstCharIndexFromLine(line);
            string lineText = string.Empty;
            try
            {
                // An out-of-range line leaves the empty string, which UpdateSelectedLine treats as
                // nothing to select.
                lineText = textbox_out.Lines[line];
            }
            catch { }

            return lineText;
        }

        public string GetSelectedLineText()
        {
            return sel_line_text;
        }

        //Eventhandler Methods
        private void Textbox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)  UpdateSelectedLine();
        }

        private void Textbox_TextChanged(object sender, EventArgs e)
        {
            textbox_out.SelectionStart = textbox_out.Text.Length;
            textbox_out.ScrollToCaret();
            textbox_out.Refresh();
        }
    }
}
