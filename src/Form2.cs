/*
 * Dialog that edits a SerialConfig through five ComboBoxEx wrappers. The constructor fills the
 * fixed baud, data bit, parity and stop bit lists; the Load handler fills the port list and
 * selects the config's current values; OK writes the selections back into the same SerialConfig
 * object before closing. The config is shared by reference with the caller, so nothing is copied
 * and Cancel leaves it untouched. ChangeLanguage reapplies localized resources to the form and its
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

namespace WetterstationCOM
{
    public partial class Form2 : Form
    {
        #region Members
        /// <summary>
        /// Held by reference, so OK writes straight into the caller's object.
        /// </summary>
        private SerialConfig serial_config;

        private ComboBoxEx<string> port_box;
        private ComboBoxEx<int> baud_box;
        private ComboBoxEx<int> databit_box;
        private ComboBoxEx<System.IO.Ports.Parity> parity_box;
        private ComboBoxEx<System.IO.Ports.StopBits> stopbit_box;
        #endregion

        #region Constructor
        public Form2(SerialConfig p_serial_config)
        {
            // Must run first, because the cbx_ fields the wrappers take are created there.
            InitializeComponent();

            serial_config = p_serial_config;

            port_box = new ComboBoxEx<string>(cbx_port);
            baud_box = new ComboBoxEx<int>(cbx_baud);
            databit_box = new ComboBoxEx<int>(cbx_databits);
            parity_box = new ComboBoxEx<System.IO.Ports.Parity>(cbx_parity);
            stopbit_box = new ComboBoxEx<System.IO.Ports.StopBits>(cbx_stop);

            baud_box.AddRange(new int[] { 300, 600, 1200, 2400, 4800, 9600, 14400, 19200, 28800, 38400, 56000, 57600, 115200 });
            databit_box.AddRange(new int[] { 5, 6, 7, 8 });
            parity_box.AddRange(new System.IO.Ports.Parity[] { System.IO.Ports.Parity.None, System.IO.Ports.Parity.Odd, System.IO.Ports.Parity.Even, System.IO.Ports.Parity.Mark,
                                                           System.IO.Ports.Parity.Space});
            // Explicit names are given because the enum's ToString would show words such as
            // OnePointFive.
            stopbit_box.AddRange(new System.IO.Ports.StopBits[] { System.IO.Ports.StopBits.One, System.IO.Ports.StopBits.OnePointFive, System.IO.Ports.StopBits.Two },
                                                                 new string[] { "1", "1.5", "2" });
        }
        #endregion

        #region Event-Handlers

        private void Form2_Load(object sender, EventArgs e)
        {
            // Load fires before the form is first shown, so the port list reflects the ports
            // present at that moment.
            LoadSerialDataToForm();
        }

        // Actions
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Ends the modal loop as Hide does on Windows; under Mono, Hide alone leaves the main
            // window disabled.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Hide();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Runs before DialogResult is set, so the config already holds the new values when the
            // modal call returns OK.
            UpdateSerialDataFromForm();
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Hide();
        }

        private void cbx_port_MouseHover(object sender, EventArgs e)
        {
            // Shows the selected port's long name; this relies on an item being selected, which
            // LoadSerialDataToForm ensures whenever the box is visible.
            toolTip1.Show(cbx_port.SelectedItem.ToString(), cbx_port);
        }
        #endregion

        #region Methods
        private void UpdateSerialDataFromForm()
        {
            // With no ports found, the previous PortName is kept instead of reading a selection
            // that does not exist.
            if (!port_box.IsEmpty()) 
            {
                serial_config.PortName = port_box.GetValueOfSelected();
            }

            serial_config.Baudrate = baud_box.GetValueOfSelected();
            serial_config.DataBits = databit_box.GetValueOfSelected();
            serial_config.ParityBit = parity_box.GetValueOfSelected();
            serial_config.StopBit = stopbit_box.GetValueOfSelected();
        }

        private void LoadSerialDataToForm()
        {
            // Values are short names such as COM3 and the shown names are the long captions; both
            // arrays come in the same order, and UpdateData throws if their lengths differ.
            port_box.UpdateData(SerialHelper.GetPortNamesShort(), SerialHelper.GetPortNamesLong());
           
            if (port_box.IsEmpty()) 
            {
                cbx_port.Visible = false;
                lbl_noPort.Visible = true;
            }
            else 
            {
                cbx_port.Visible = true;
                lbl_noPort.Visible = false;
                
                // A saved port that is no longer present falls back to the first listed port.
                if(port_box.IsValueAvailable(serial_config.PortName))
                    port_box.SetSelectedByValue(serial_config.PortName);
                else
                    port_box.SetSelectedByIndex(0);
            }
            
            // Each config value must be one of the listed entries, otherwise GetIndexOfValue
            // throws; for example, a fresh SerialConfig has Baudrate 0, which is not in the baud
            // list.
            baud_box.SetSelectedByValue(serial_config.Baudrate);
            databit_box.SetSelectedByValue(serial_config.DataBits);
            parity_box.SetSelectedByValue(serial_config.ParityBit);
            stopbit_box.SetSelectedByValue(serial_config.StopBit);
        }

        public void ChangeLanguage(CultureInfo p_culture_info)
        {
            // Reads Form2's resources for the given culture; "$this.Text" is the key the designer
            // used for the form's title.
            System.ComponentModel.ComponentResourceManager rm = new System.ComponentModel.ComponentResourceManager(typeof(Form2));

            // Change main form
            this.Text = rm.GetString("$this.Text", p_culture_info);
                 
            // Loop over all the controls of the main form and apply their resources for culture_info
            foreach (Control ctrl in ControlHelper.EnumerateControls(this))
            {
                // Each control's Name is the resource key the designer used, so the same keys are
                // looked up again in the chosen culture.
                rm.ApplyResources(ctrl, ctrl.Name, p_culture_info);
            }
        }
        #endregion
    }
}
