using System;
using System.IO.Ports;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace WetterstationCOM
{
    public partial class Form1 : Form
    {
        #region Serial
        //Funktionen für den Serial Port
        //Empfängt Daten, stellt ein Ereignis für die Über GUI-Thread anzuzeigenden Daten dar
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on a SerialPort worker thread, not the GUI thread, so all display work is
            // handed over at the end.
            byte[] serial_data = new byte[1000];
            int rx_bytes = 0;
            byte[] bytes_read;


            try
            {
                // Read returns once some bytes are waiting, so rx_bytes is often far below 1000.
                rx_bytes = serialPort1.Read(serial_data, 0, 1000);  //Liest bis zu 1000 Bytes vom seriellen Port
            }
            catch
            {
                String content = "Serielle Daten konnten nicht gelesen werden.";
                // On a read error the message text is passed on as if it were received data, so it
                // appears in the frame or terminal view. ASCII gives one byte per character.
                serial_data = Encoding.ASCII.GetBytes(content);     //Bei Fehler schreibe Fehler in Array
                rx_bytes = content.Length;
            }

            bytes_read = new byte[rx_bytes];

            Array.Copy(serial_data, bytes_read, rx_bytes);       //Stelle korrekte Größe und korrekten Inhalt sicher
            
            // BeginInvoke does not wait for the GUI thread, so the next DataReceived is not held
            // up. bytes_read is a new array on every call.
            this.BeginInvoke(new SerialDataDelegate(SerialReceived_Handler), new Object[] { bytes_read }); //Stelle das Ereignis dar
        }

        //Funktion zum Behandeln von seriellen Fehlern.
        private void serialPort1_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            SerialErrorDelegate err_handler = new SerialErrorDelegate(ErrorReceived_Handler);
            //Invoke wird verwendet, wenn der Funktionsaufruf vom entsprechenden GUI-Thread behandelt werden soll
            this.Invoke(err_handler, new Object[] { e.EventType }); 
        }

        //Funktion zum Behandeln von Pin-Änderungen.
        private void serialPort1_PinChanged(object sender, SerialPinChangedEventArgs e)             
        {
            SerialPinChangeDelegate pin_handler = new SerialPinChangeDelegate(PinChange_Handler);
            //Invoke wird verwendet, wenn der Funktionsaufruf vom entsprechenden GUI-Thread behandelt werden soll
            this.Invoke(pin_handler, new Object[] { e.EventType });                                 
        }
        #endregion

        #region Delegates
        public delegate void SerialDataDelegate(byte[] sdata);                                    //Delegat für die anzuzeigenden Empfangsdaten
        public delegate void SerialErrorDelegate(SerialError serial_error);
        public delegate void SerialPinChangeDelegate(SerialPinChange pin_change);
        #endregion
    }
}
