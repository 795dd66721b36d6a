/*
 * Holds one field of a frame layout: its id, its byte width and whether its raw bytes are ASCII
 * text or an integer, with Value filled once a received frame is sliced.
 */
using System;

namespace WetterstationCOM
{
    internal enum DataType {ASCII_STRING,INT};

    class FrameDataField
    {
        private int id;
        private int size;
        /// <summary>
        /// Raw bytes copied from the frame; stays null until a frame has been parsed.
        /// </summary>
        private byte[] value;
        private DataType type;

        public FrameDataField(int p_id, int p_size, DataType p_type)
        {
            id = p_id;
            size = p_size;
            type = p_type;
        }

        public int Id
        {
            get { return id; }
        }

        public int Size
        {
            get { return size; }
            set { size = value; }
        }

        public byte[] Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public DataType Type
        {
            get { return type; }
        }
    }
}
