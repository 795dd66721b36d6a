/*
 * Runs the main window of a serial terminal for weather stations. The constructor sets up the
 * port, the list of known stations and the viewers. Received bytes reach SerialReceived_Handler on
 * the UI thread. In frame mode they collect in serial_frame until frame_timer sees a quiet gap,
 * and FrameReceived_Handler then decodes the frame with the selected station or, failing that,
 * with any other station. Choosing a station reconfigures the port, the shown fields, the group
 * boxes and the list of send frames. Manual and timed sending both write whatever send_viewer
 * currently holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace WetterstationCOM
{
    /// <summary>
    /// Hauptformular
    /// </summary>
    public partial class Form1 : Form
    {
        #region Form init        //--------------------------------------------------------------------------------

        #region private        //--------------------------------------------------------------------------------

        Form2 form_settings;                        //Dialog für den Schnittstellenkonfiguration
        FormHilfe form_hilfe;                       //Dialog für die Anzeige der Hilfe

        SerialTerminal receive_terminal;            //Übernimmt das angezeigte Textformat
        LineViewerContext receive_viewer;           //Übernimmt das angezeigte Zahlenformat
        LineViewerContext send_viewer;              //Übernimmt das angezeigte Zahlenformat

        WeatherStation station;                     //Die derzeit konfigurierte Wetterstaion
        List<WeatherStation> weatherstations;       //Liste mit allen Wetterstationen
        DataViewer data_viewer;                     //Anzeige für aktuelle Wetterdaten

        SerialConfig serial_config;                 //Die aktuelle Serielle Konfiguration
        StatusBar status_bar;                       //Anzeige für Statusmitteilungen

        bool is_serial_connected = false;           //Ist die serielle Schnittstelle geöffnet
        /// <summary>
        /// Set when a frame is chosen and cleared when the station changes. The bytes actually
        /// written come from send_viewer.CurrentLine, not from this field.
        /// </summary>
        byte[] send_frame;                          //Das zu sendende Paket

        /// <summary>
        /// The mode constants only choose how incoming bytes are routed. FRAME_MODE cuts bytes into
        /// frames by a time gap, and STREAM_MODE hands them straight to the terminal.
        /// </summary>
        const int FRAME_MODE = 1;
        const int STREAM_MODE = 2;
        bool is_first_byte = false;
        /// <summary>
        /// Holds the bytes of the frame being built. It is touched only on the UI thread, because
        /// SerialReceived_Handler is reached through BeginInvoke and frame_timer is a Forms timer.
        /// </summary>
        List<Byte>serial_frame = new List<Byte>();
        int mode = FRAME_MODE;

        #endregion

        #region public        //--------------------------------------------------------------------------------
    
        public Form1()
        {
            InitializeComponent();

            serial_config = new SerialConfig();
            form_settings = new Form2(serial_config);
            form_hilfe = new FormHilfe();
            status_bar = new StatusBar(toolStripStatusLabel2);

            //Initiale Portkonfiguration
            int init_baud_rate = 19200;
            int init_data_bits = 8;
            // Takes the first listed port, or COM0 when none is listed, so that both serial_config
            // and serialPort1 always get a port name.
            String init_port = SerialHelper.GetPortNamesShort().Length == 0 ? "COM0" : SerialHelper.GetPortNamesShort()[0];
            Parity init_parity = Parity.None;
            StopBits init_stop = StopBits.One;

            //Zuweisung zur Datenstruktur
            serial_config.PortName = init_port;
            serial_config.Baudrate = init_baud_rate;
            serial_config.DataBits = init_data_bits;
            serial_config.ParityBit = init_parity;
            serial_config.StopBit = init_stop;

            //Zuweisung zum SerialPort
            serialPort1.PortName = init_port;
            serialPort1.BaudRate = init_baud_rate;
            serialPort1.DataBits = init_data_bits;
            serialPort1.Parity = init_parity;
            serialPort1.StopBits = init_stop;
            // A byte received with a parity error is replaced by '$' in the incoming data.
            serialPort1.ParityReplace = Convert.ToByte('$');
            serialPort1.NewLine = "\n";
            serialPort1.DiscardNull = false;
            serialPort1.Encoding = Encoding.ASCII;
            serialPort1.Handshake = Handshake.None;
            serialPort1.ReadBufferSize = 4096;
            serialPort1.ReadTimeout = 500;
            serialPort1.WriteBufferSize = 2048;
            serialPort1.WriteTimeout = 500;
            // Overrides the designer's threshold of 61 so that DataReceived fires as soon as a
            // single byte arrives. Frame boundaries are found by frame_timer instead of by byte
            // count.
            serialPort1.ReceivedBytesThreshold = 1;

            receive_terminal = new SerialTerminal(richTextBox1);
            receive_terminal.LineSelectedEventHandler += new EventHandler<LineSelectedEventArgs>(receive_terminal_LineSelected);

            receive_viewer = new LineViewerContext(txt_number_format, rbtn_ascii_rx, rbtn_hex_rx, rbtn_dez_rx);
            send_viewer = new LineViewerContext(txt_send_frame, rbtn_ascii_tx, rbtn_hex_tx, rbtn_dez_tx);

            weatherstations = new List<WeatherStation>();
            // The order of this list is the order in the combo box and the order in which
            // FrameReceived_Handler tries stations as a fallback. Index 0 is the default station.
            weatherstations.Add(WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P03_RS485_basic));
            weatherstations.Add(WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P03_RS485_CET));
            weatherstations.Add(WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P03_RS485_GPS));
            weatherstations.Add(WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P03_MODBUS));
            weatherstations.Add(WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P03_MODBUS_GPS));
            weatherstations.Add(WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P03_SOMFY));
            weatherstations.Add(WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P04_RS485_basic));
            weatherstations.Add(WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P04_RS485_CET));
            weatherstations.Add(WeatherStationBuilder.CreateWeatherStation(WeatherStationType.P04_RS485_GPS));

            station = weatherstations[0];

            cbx_weatherstations.Items.AddRange(weatherstations.ToArray());
            // Setting the index already raises cbx_weatherstations_SelectedIndexChanged. That
            // handler reconfigures the port and the send frames, but it skips SelectDataFields
            // because data_viewer is still null at this point.
            cbx_weatherstations.SelectedIndex = 0;

            data_viewer = new DataViewer();

            data_viewer.AddViewer(FrameField.TEMP_OUTSIDE, txt_temp_outside, lbl_temp_outside);
            data_viewer.AddViewer(FrameField.SUN_SOUTH, txt_sun_south, lbl_sun_south);
            data_viewer.AddViewer(FrameField.SUN_EAST, txt_sun_east, lbl_sun_east);
            data_viewer.AddViewer(FrameField.SUN_WEST, txt_sun_west, lbl_sun_west);
            data_viewer.AddViewer(FrameField.TWILIGHT, txt_twilight, lbl_twilight);
            data_viewer.AddViewer(FrameField.LUX_DAYLIGHT, txt_daylight, lbl_daylight);
            data_viewer.AddViewer(FrameField.WIND, txt_wind, lbl_wind);
            data_viewer.AddViewer(FrameField.RAIN, txt_rain, lbl_rain);
            data_viewer.AddViewer(FrameField.DAY_OF_WEEK, txt_day_of_week, lbl_day_of_week);
            data_viewer.AddViewer(FrameField.DATE, txt_date, lbl_date);
            data_viewer.AddViewer(FrameField.TIME, txt_time, lbl_time);
            data_viewer.AddViewer(FrameField.SUMMER_TIME, txt_summertime, lbl_summertime);
            data_viewer.AddViewer(FrameField.GPS_AZIMUTH, txt_gps_azimuth, lbl_gps_azimuth);
            data_viewer.AddViewer(FrameField.GPS_ELEVATION, txt_gps_elevation, lbl_gps_elevation);
            data_viewer.AddViewer(FrameField.GPS_LENGTH, txt_gps_length, lbl_gps_length);
            data_viewer.AddViewer(FrameField.GPS_WIDTH, txt_gps_width, lbl_gps_width);
            data_viewer.AddViewer(FrameField.GPS_VALID, txt_gps_status, lbl_gps_valid);
            data_viewer.AddViewer(FrameField.DAY_MINUTES, txt_day_minutes, lbl_day_minutes);
            data_viewer.AddViewer(FrameField.DAYS_SINCE_2000, txt_days_since_2000, lbl_days_since_2000);

            // Needed because the SelectedIndexChanged call above ran before data_viewer existed,
            // so the fields for station would otherwise never be selected.
            data_viewer.SelectDataFields(station);

            // Replaces the designer's 200 ms. A pause of 300 ms without new bytes ends a frame.
            frame_timer.Interval = 300;

            // CheckedChanged fires only on a real change, so the box is switched on and then off.
            // The off pass greys the auto-send labels, disables the seconds box, stops sende_timer
            // and enables btn_send.
            check_auto.Checked = true; //that it can be turned off again
            check_auto.Checked = false;

            // Any English culture, with or without a region such as "en-US", picks English. Any
            // other language picks German.
            if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "en")
            {
                englischToolStripMenuItem.Checked = true;
                LocalizedText.SetLanguage(new CultureInfo("en"));
            }
            else
            {
                deutschToolStripMenuItem.Checked = true;
                LocalizedText.SetLanguage(new CultureInfo("de"));
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Sets the send controls for the station chosen in the constructor once the form has
            // loaded.
            EnableAndDisableSendingControls();
        }

        //Schließt beim Beenden eine offene serielle Verbindung
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                SerialDisconnect();
            }
        }

        #endregion
        #endregion
        #region Event Handling        //--------------------------------------------------------------------------------

        #region Buttons

        //Verbindungsbutton
        private void btn_connect_Click(object sender, EventArgs e)
        {
            // The decision rests on is_serial_connected rather than on IsOpen. timer1 resets the
            // flag when the port closes by itself.
            if (!is_serial_connected)
            {
                SerialConnect();
            }
            else
            {
                SerialDisconnect();
            }
        }

        //Leeren Button
        private void btn_clear_Click(object sender, EventArgs e)
        {
            receive_terminal.Clear();
            receive_viewer.Clear();

            // Clears only the fields of the selected station.
            data_viewer.ClearData(station);
        }

        //Sendebutton zum Senden des angezeigten Frames
        private void btn_send_Click(object sender, EventArgs e)
        {
            byte[] data = send_viewer.CurrentLine;
            if (data != null)
            { 
                // Nothing is sent when no line is loaded or the port flag is not set. The click
                // then has no visible effect.
                if (is_serial_connected)
                {
                    serialPort1.Write(data, 0, data.Length);
                }
            }
        }

        private void btn_stream_Click(object sender, EventArgs e)
        {
            // Only affects bytes received from now on. A frame already being collected is still
            // finished by frame_timer.
            mode = STREAM_MODE;
        }

        private void btn_frame_Click(object sender, EventArgs e)
        {
            mode = FRAME_MODE;
        }

        //Port Einstellungen
        private void portToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenPortSettingsDialog();
        }

        //Datei Beenden
        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ends the whole process with exit code 0.
            Environment.Exit(0);
        }

        //Hilfe öffnen
        private void hilfeoffnenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same help dialog instance is reused and shown modally, with this form as its
            // owner.
            form_hilfe.ShowDialog(this);
        }

        private void deutschToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage(new CultureInfo("de"));
            // CheckOnClick has already toggled the clicked item, so unchecking the other item
            // leaves at most one language checked.
            englischToolStripMenuItem.Checked = false;
        }

        private void englischToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage(new CultureInfo("en"));
            deutschToolStripMenuItem.Checked = false;
        }

        #endregion
        #region ComboBox
        //Die Ausgewählte Zeile wurde geändert
        private void receive_terminal_LineSelected(object sender, LineSelectedEventArgs e)
        {
            // Works on a clone so that decoding an older line picked in the terminal does not
            // overwrite the live station's data.
            WeatherStation demo_station = (WeatherStation)station.Clone();

            receive_viewer.Update(e.SelectedLine);

            // A line that does not decode as this station throws. The exception is swallowed and
            // the displayed fields stay as they were.
            try
            {
                demo_station.ProcessPackage(e.SelectedLine);
                data_viewer.UpdateData(demo_station);      //Sende Empfangene Daten an Statusanzeige
            }
            catch { }
        }

        //Ein neuer Wetterstationstyp wurde ausgewählt
        private void cbx_weatherstations_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TextBox.Enabled reports false while its parent is disabled. All boxes are enabled
            // first so that the check after SelectDataFields sees each TextBox's own setting.
            EnableAllGroupBoxes();

            foreach (WeatherStation weatherstation in weatherstations)
            {
                // Stations are matched by their text. The break sits inside the data_viewer check,
                // so while data_viewer is null the loop runs to the end and the last station with
                // a matching text is kept.
                if (cbx_weatherstations.SelectedItem.ToString() == weatherstation.ToString())
                {
                    station = weatherstation;
                    if (data_viewer != null)
                    {
                        data_viewer.SelectDataFields(station);
                        break;
                    }
                }
            }

            // Disables every group box that ended up with no enabled TextBox.
            DisableGroupBoxes();

            if (station.StationType == WeatherStationType.P03_SOMFY)
            {
                // The sun box title shows Lux for the P03_SOMFY type and kLux for every other
                // type.
                gbx_sun.Text = "Sonne (Lux)";
            }
            else
            {
                gbx_sun.Text = "Sonne (kLux)";
            }

            // Keeps the port currently in use but takes the remaining settings from the station.
            // serial_config is then updated so that the settings dialog, which shares that object,
            // shows the same values.
            station.Serial_Config.PortName = serialPort1.PortName;
            ChangePortSettings(station.Serial_Config);
            serial_config.CopyFromConfig(station.Serial_Config);

            // The old list is replaced. Stations without send frames leave it empty.
            cbx_send_frames.Items.Clear();
            cbx_send_frames.Text = "";
            if (station.AreSendFramesAvailable())
            {
                cbx_send_frames.Items.AddRange(station.GetFrameNames());
            }

            EnableAndDisableSendingControls();
            // Drops the previous station's frame so that neither btn_send nor sende_timer sends it
            // to the new station.
            send_frame = null;
            send_viewer.Clear();
        }

        private void cbx_send_frames_SelectedIndexChanged(object sender, EventArgs e)
        {
            String selected_frame = cbx_send_frames.SelectedItem.ToString();

            // The frame is looked up by its displayed name in the selected station.
            send_frame = station.GetSendFrame(selected_frame);
            send_viewer.Update(send_frame);
        }
        #endregion
        #region Timers

        //Prüft die serielle Verbindung
        private void timer1_Tick_1(object sender, EventArgs e)
        {
            // timer1 runs with the default Forms interval and catches a port that closed without
            // SerialDisconnect. It resets the flag and the button and warns the user once.
            if (is_serial_connected)
            {
                if (!serialPort1.IsOpen)
                {
                    is_serial_connected = false;
                    btn_connect.Text = LocalizedText.Button_Connect;
                    status_bar.PrintWarning("Verbindung unterbrochen!");
                    MessageBox.Show("Serielle Verbindung unterbrochen!", "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void frame_timer_Timeout(object sender, EventArgs e)
        {
            // Reached after the gap with no new bytes. The collected bytes are handled as one
            // frame and the buffer is emptied for the next frame.
            FrameReceived_Handler(serial_frame.ToArray());
            serial_frame.Clear();

            // Stopping the timer makes it fire once per frame. It starts again only when new bytes
            // arrive.
            frame_timer.Stop();
            is_first_byte = false;
        }
        private void FrameTimerRestart()
        {
            // Stop followed by Start restarts the countdown. With 300 ms, bytes arriving every 10
            // ms keep the frame open, and the frame closes 300 ms after the last chunk.
            frame_timer.Stop();
            frame_timer.Start();
        }
        #endregion
        #region Serial Event Handlers/Callbacks

        //Wird ausgeführt, wenn Daten empfangen wurden
        public void SerialReceived_Handler(byte[] serial_data)
        {
            // Runs on the UI thread, posted there by serialPort1_DataReceived through BeginInvoke.
            if (mode == FRAME_MODE)
            {
                if (is_first_byte)
                {
                    frame_timer.Start();
                    is_first_byte = false;
                }
                else
                {
                    FrameTimerRestart();    //Startet den Timer neu, wenn erneut ein Byte empfangen wird
                }

                serial_frame.AddRange(serial_data);       //Fügt die Daten dem Frame hinzu
            }
            else if (mode == STREAM_MODE)
            {
                receive_terminal.AddStreamData(serial_data);
            }
        }

        //Wird ausgeführt, wenn ein vollständiges Frame empfangen wurde
        public void FrameReceived_Handler(byte[] serial_data)
        {
            // Tries the selected station first. If it throws, every station in list order is
            // tried, the selected one included, and the first that decodes without an exception is
            // only named in the status bar; its data is not shown.
            bool station_found = false;

            try
            {
                station.ProcessPackage(serial_data);
                station_found = true;

                data_viewer.UpdateData(station);    //Sende Empfangene Daten an Statusanzeige
                status_bar.PrintInfo(station.Name + LocalizedText.Info_Frame_Recognized);
            }
            catch
            {
                foreach (WeatherStation weatherstation in weatherstations)
                {
                    try
                    {
                        weatherstation.ProcessPackage(serial_data);
                        station_found = true;
                        status_bar.PrintInfo(weatherstation.Name + LocalizedText.Info_MaybeWrongStation);
                        break;
                    }
                    catch
                    {
                    }
                }
            }

            // Reached only when every station threw.
            if(!station_found)
            {
                status_bar.PrintWarning("Framedaten konnten nicht gelesen werden. Überprüfen Sie, ob die richtige Wetterstation ausgewählt ist!");
            }

            // The raw bytes go to the terminal and the number viewer whether or not any station
            // could decode them.
            receive_terminal.AddData(serial_data);          //Sende Empfangene Daten an Terminal
            receive_viewer.Update(serial_data);             //Sende Empfangene Daten an Anzeige
        }

        //Wird ausgeführt, wenn ein Fehler bei der seriellen Übertragung auftritt
        public void ErrorReceived_Handler(SerialError serial_error)
        {
            // Called on the UI thread through Invoke from serialPort1_ErrorReceived.
            switch (serial_error)
            {
                case SerialError.Frame: status_bar.PrintWarning(LocalizedText.Warning_FrameErrorBdRate); break;    //Bei diesem Fehler stimmen Baudrate, Stop- oder Paritybit nicht überein
                case SerialError.Overrun: status_bar.PrintWarning(LocalizedText.Warning_OverrunError); break;      //Dieser Fehler tritt bei zu vielen gesendeten Zeichen auf. Das Zeichen im Puffer ist ungültig.
                case SerialError.RXOver: status_bar.PrintWarning(LocalizedText.Warning_RXOverError); break;        //Es ist zu viel Zeichen im Eingangspuffer/Übertragung nicht schnell genug.
                case SerialError.RXParity: status_bar.PrintWarning(LocalizedText.Warning_RXParityError); break;    //Paritätsfehler (sehr wahrscheinlich falsche Baudrate)
                case SerialError.TXFull: status_bar.PrintWarning(LocalizedText.Warning_TXFull_Error); break;        //Ausgangspuffer ist voll
                default: break;                                                                                     //Kann eigentlich nicht passieren
            }
        }

        //Wird ausgeführt, wenn die angegebenen Pins geändert wurden
        public void PinChange_Handler(SerialPinChange pin_change)
        {
            // Called on the UI thread through Invoke from serialPort1_PinChanged.
            switch (pin_change)
            {
                case SerialPinChange.Break: status_bar.PrintInfo(LocalizedText.Info_PinChangeBreak); break;     //Eine Break-Condition wurde erkannt
                case SerialPinChange.CDChanged: status_bar.PrintInfo(LocalizedText.Info_PinChangeCD); break;    //Der DCD-Pin wurde geändert
                case SerialPinChange.CtsChanged: status_bar.PrintInfo(LocalizedText.Info_PinChangeCTS); break;   //Der CTS-Pin wurde geändert
                case SerialPinChange.DsrChanged: status_bar.PrintInfo(LocalizedText.Info_PinChangeDSR); break;   //Der DSR-Pin wurde geändert
                case SerialPinChange.Ring: status_bar.PrintInfo(LocalizedText.Info_PinChangeRI); break;          //Der RI-Pin wurde geändert
                default: break;
            }
        }
        #endregion
        #region Helper Functions

        //Öffnet den seriellen Port
        private void SerialConnect()
        {
            try
            {
                // The flag and the button text change only after Open succeeds. An
                // UnauthorizedAccessException or IOException leaves the port closed and only shows
                // a warning.
                serialPort1.Open();
                is_serial_connected = true;

                btn_connect.Text = LocalizedText.Button_Disconnect;
                status_bar.PrintInfo(LocalizedText.Info_SerialConnected);
            }
            catch (System.UnauthorizedAccessException)
            {
                status_bar.PrintWarning(LocalizedText.Warning_PortOpenInOtherApp);
            }
            catch (System.IO.IOException)
            {
                status_bar.PrintWarning(LocalizedText.Warning_ConnectionNotPossible);
            }
        }

        //Schließt den seriellen Port
        private void SerialDisconnect()
        {
            try
            {
                // The flag is reset only if Close returns without an IOException.
                serialPort1.Close();
                is_serial_connected = false;

                btn_connect.Text = LocalizedText.Button_Connect;
                status_bar.PrintInfo(LocalizedText.Info_SerialDisconnected);
            }
            catch (System.IO.IOException)
            {
                status_bar.PrintWarning(LocalizedText.Warning_DisconnectError);
            }
        }

        //Öffnet den Einstellungsdialog für die serielle Schnittstelle
        private void OpenPortSettingsDialog()
        {
            // form_settings was given serial_config in the constructor, so after OK this same
            // object holds the values to apply.
            DialogResult dialogResult = form_settings.ShowDialog(this);
            
            if (dialogResult == DialogResult.OK)
            {
                ChangePortSettings(serial_config);
            }
        }

        private void ChangePortSettings(SerialConfig p_serial_config)
        {
            Boolean initially_open = serialPort1.IsOpen;

            // SerialPort does not allow changing PortName while the port is open. The port is
            // closed first and reopened afterwards only if it was open before.
            if (initially_open) serialPort1.Close();

            p_serial_config.CopyToSerialPort(serialPort1);
            
            if (initially_open) serialPort1.Open();

            // Shows the applied settings in the status bar, for example "Port: COM3    Baud: 19200
            // Data: 8    Parity: None    Stop: One".
            status_bar.PrintInfo(
                "Port: " + p_serial_config.PortName + "    " +
                "Baud: " + p_serial_config.Baudrate + "    " +
                "Data: " + p_serial_config.DataBits + "    " +
                "Parity: " + p_serial_config.ParityBit + "    " +
                "Stop: " + p_serial_config.StopBit
                );
        }

        //Aktiviert alle Groupboxen des Fensters, auch die verschachtelten
        private void EnableAllGroupBoxes()
        {
            foreach (Control control in ControlHelper.EnumerateControls(this))
            {
                if (control is GroupBox)
                {
                    control.Enabled = true;
                }
            }
        }

        //Deaktiviert alle Groupboxen, die keine aktiven TextBoxen enthalten
        private void DisableGroupBoxes()
        {
            // Only top-level controls are visited here. Nested group boxes are reached by the
            // recursion in GroupboxActive.
            foreach (Control control in this.Controls)
            {
                if (control is GroupBox)
                {
                    GroupboxActive((GroupBox)control);
                }
            }
        }

        //Schaut in allen Textboxen eines GroupBoxen, ob diese auf Zugriff warten. 
        //Wenn welche darunter sind, dann wird die Groupbox aktiviert, wenn nur nicht verwendete Textboxen darin
        //sind, dann wird die Groupbox deaktiviert
        private bool GroupboxActive(GroupBox p_gb)
        {
            // result stays true while no enabled TextBox has been found. true means the box gets
            // disabled, which is also what the method returns.
            bool result = true;

            foreach (Control control in p_gb.Controls)
            {

                if (control is TextBox)
                {
                    if (control.Enabled == true)
                    {
                        result = false;
                    }
                }

                // Example: gbx_light holds gbx_sun. If only txt_sun_east is enabled, gbx_sun
                // returns false, which makes result false here, so gbx_light also stays enabled.
                if (control is GroupBox)
                {
                    // The nested box is checked first, so its own Enabled is set even when an
                    // enabled TextBox was already found.
                    result = GroupboxActive((GroupBox)control) && result;
                }
            }

            p_gb.Enabled = !result;

            return result;
        }

        #endregion

        private void check_auto_CheckedChanged(object sender, EventArgs e)
        {
            // The cast relies on this handler being wired only to check_auto.
            CheckBox mycb = (CheckBox)sender;

            if (mycb.Checked)
            {
                lbl_auto_sek_1.ForeColor = Color.Black;
                lbl_auto_sek_2.ForeColor = Color.Black;
                numUpDown_Seconds.Enabled = true;
                btn_send.Enabled = false;
                // The interval is the seconds value times 1000. For example, 5 gives 5000 ms, and
                // the control's minimum of 1 keeps it at 1000 ms or more.
                sende_timer.Interval = (int)numUpDown_Seconds.Value * 1000;
                sende_timer.Start();
            }
            else
            {
                sende_timer.Stop();
                // Resets the interval to 1000 ms. The next switch-on reads the seconds box again
                // anyway.
                sende_timer.Interval = 1000;
                lbl_auto_sek_1.ForeColor = Color.LightGray;
                lbl_auto_sek_2.ForeColor = Color.LightGray;
                numUpDown_Seconds.Enabled = false;
                btn_send.Enabled = true;
            }
        }

        private void numUpDown_Seconds_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown updown_seconds = (NumericUpDown)sender;
            // Keeps a running auto-send in step with the seconds box. For example, 3 gives 3000
            // ms.
            sende_timer.Interval = (int)updown_seconds.Value * 1000;
        }


        private void sende_timer_Tick(object sender, EventArgs e)
        {
            //Hier das Frame senden, welches in der Textbox txt_send_frame im Format ASCII/HEX/DEZ für die jeweils ausgewählten Wetterstation steht.

            byte[] data = send_viewer.CurrentLine;
            // Uses the same rule as btn_send: nothing is written without a loaded line and an
            // open-port flag.
            if (data != null)
            {
                if (is_serial_connected)
                {
                    serialPort1.Write(data, 0, data.Length);
                }
            }

        }


        private void EnableAndDisableSendingControls()
        {
            // Setting Checked to false runs check_auto_CheckedChanged only if the box was checked.
            // The lines below repeat its greying for the case where it was already off.
            if (station.AreSendFramesAvailable())
            {
                // Auto send is switched off, because the new station has no frame chosen yet.
                check_auto.Checked = false;
                lbl_auto_sek_1.ForeColor = Color.LightGray;
                lbl_auto_sek_2.ForeColor = Color.LightGray;
                numUpDown_Seconds.Enabled = false;
                btn_send.Enabled = true;
                check_auto.Enabled = true;
            }
            else
            {
                // With no send frames, all auto-send and send controls are disabled and a running
                // sende_timer is stopped.
                lbl_auto_sek_1.ForeColor = Color.LightGray;
                lbl_auto_sek_2.ForeColor = Color.LightGray;
                numUpDown_Seconds.Enabled = false;
                btn_send.Enabled = false;
                check_auto.Enabled = false;
                sende_timer.Stop();
            }
        }

        #endregion
        #region Lokalisierung

        private void ChangeLanguage(CultureInfo p_culture_info)
        {
            // ApplyResources uses each control's Name as the key and applies every localized
            // property stored for it, not only its Text.
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            //unmittelbare Textelemente
            foreach (Control control in ControlHelper.EnumerateControls(this))
            {
                resources.ApplyResources(control, control.Name, p_culture_info);
            }
            //Menüeinträge
            foreach (ToolStripMenuItem item in ControlHelper.GetMenuItems(menuStrip1))
            {
                resources.ApplyResources(item, item.Name, p_culture_info);
            }

            form_settings.ChangeLanguage(p_culture_info);
            form_hilfe.ChangeLanguage(p_culture_info);
            LocalizedText.SetLanguage(p_culture_info);
            // The resources hold the texts of a closed port and of kLux, so an open port and the
            // sun sensor get theirs back.
            if (is_serial_connected) btn_connect.Text = LocalizedText.Button_Disconnect;
            if (station.StationType == WeatherStationType.P03_SOMFY) gbx_sun.Text = gbx_sun.Text.Replace("kLux", "Lux");

            // Removes any status text still written in the previous language.
            status_bar.Clear();
        }

        #endregion
    }
}
