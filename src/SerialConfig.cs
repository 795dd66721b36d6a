/*
 * Holds port name, baud rate, data bits, parity and stop bits in fields behind get/set properties
 * with no checks. CopyFromConfig takes all five from another config, and CopyToSerialPort pushes
 * them onto a SerialPort.
 */
using System.IO.Ports;

namespace WetterstationCOM
{
    // Storage for serial port settings that can be copied onto a SerialPort.
    public class SerialConfig
    {
        #region Members
            private string port_name;
            private int baudrate;
            private int databits;
            private Parity parity;
            private StopBits stopbits;
        #endregion

        #region Constructor
        /// <summary>
        /// Fields start at their defaults: a null port name, 0 for the numbers, and Parity.None and
        /// StopBits.None.
        /// </summary>
        public SerialConfig()
        {
        }
        #endregion

        #region Properties
            public string PortName
            {
                get { return port_name; }
                set { port_name = value; }
            }

            public int Baudrate
            {
                get { return baudrate; }
                set { baudrate = value; }
            }

            public int DataBits
            {
                get { return databits; }
                set { databits = value; }
            }
                
            public Parity ParityBit
            {
                get { return parity; }
                set { parity = value; }
            }

            public StopBits StopBit
            {
                get { return stopbits; }
                set { stopbits = value; }
            }
        #endregion

        #region Methods
            public void CopyToSerialPort(SerialPort p_port)
            {
                // SerialPort checks each value on assignment, so defaults such as a null name or
                // baud rate 0 throw here; it also refuses a new PortName while the port is open.
                p_port.PortName = this.PortName;
                p_port.BaudRate = this.Baudrate;
                p_port.DataBits = this.DataBits;
                p_port.Parity = this.ParityBit;
                p_port.StopBits = this.StopBit;
            }

            public void CopyFromConfig(SerialConfig p_config)
            {
                this.PortName = p_config.PortName;
                // Writes the field directly; the property setter does the same thing, so all five
                // values are still copied.
                this.baudrate = p_config.Baudrate;
                this.DataBits = p_config.DataBits;
                this.ParityBit = p_config.ParityBit;
                this.StopBit = p_config.StopBit;
            }
        #endregion
    }
}
