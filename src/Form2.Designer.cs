namespace WetterstationCOM
{
    partial class Form2
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.lbl_Port = new System.Windows.Forms.Label();
            this.lbl_baud = new System.Windows.Forms.Label();
            this.lbl_databits = new System.Windows.Forms.Label();
            this.lbl_parity = new System.Windows.Forms.Label();
            this.lbl_stopbits = new System.Windows.Forms.Label();
            this.gBox_Settings = new System.Windows.Forms.GroupBox();
            this.lbl_noPort = new System.Windows.Forms.Label();
            this.cbx_stop = new System.Windows.Forms.ComboBox();
            this.cbx_parity = new System.Windows.Forms.ComboBox();
            this.cbx_databits = new System.Windows.Forms.ComboBox();
            this.cbx_baud = new System.Windows.Forms.ComboBox();
            this.cbx_port = new System.Windows.Forms.ComboBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gBox_Settings.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Port
            // 
            resources.ApplyResources(this.lbl_Port, "lbl_Port");
            this.lbl_Port.Name = "lbl_Port";
            this.toolTip1.SetToolTip(this.lbl_Port, resources.GetString("lbl_Port.ToolTip"));
            // 
            // lbl_baud
            // 
            resources.ApplyResources(this.lbl_baud, "lbl_baud");
            this.lbl_baud.Name = "lbl_baud";
            this.toolTip1.SetToolTip(this.lbl_baud, resources.GetString("lbl_baud.ToolTip"));
            // 
            // lbl_databits
            // 
            resources.ApplyResources(this.lbl_databits, "lbl_databits");
            this.lbl_databits.Name = "lbl_databits";
            this.toolTip1.SetToolTip(this.lbl_databits, resources.GetString("lbl_databits.ToolTip"));
            // 
            // lbl_parity
            // 
            resources.ApplyResources(this.lbl_parity, "lbl_parity");
            this.lbl_parity.Name = "lbl_parity";
            this.toolTip1.SetToolTip(this.lbl_parity, resources.GetString("lbl_parity.ToolTip"));
            // 
            // lbl_stopbits
            // 
            resources.ApplyResources(this.lbl_stopbits, "lbl_stopbits");
            this.lbl_stopbits.Name = "lbl_stopbits";
            this.toolTip1.SetToolTip(this.lbl_stopbits, resources.GetString("lbl_stopbits.ToolTip"));
            // 
            // gBox_Settings
            // 
            resources.ApplyResources(this.gBox_Settings, "gBox_Settings");
            this.gBox_Settings.Controls.Add(this.lbl_noPort);
            this.gBox_Settings.Controls.Add(this.cbx_stop);
            this.gBox_Settings.Controls.Add(this.cbx_parity);
            this.gBox_Settings.Controls.Add(this.cbx_databits);
            this.gBox_Settings.Controls.Add(this.cbx_baud);
            this.gBox_Settings.Controls.Add(this.cbx_port);
            this.gBox_Settings.Controls.Add(this.btn_cancel);
            this.gBox_Settings.Controls.Add(this.btn_ok);
            this.gBox_Settings.Controls.Add(this.lbl_stopbits);
            this.gBox_Settings.Controls.Add(this.lbl_parity);
            this.gBox_Settings.Controls.Add(this.lbl_databits);
            this.gBox_Settings.Controls.Add(this.lbl_baud);
            this.gBox_Settings.Controls.Add(this.lbl_Port);
            this.gBox_Settings.Name = "gBox_Settings";
            this.gBox_Settings.TabStop = false;
            this.toolTip1.SetToolTip(this.gBox_Settings, resources.GetString("gBox_Settings.ToolTip"));
            // 
            // lbl_noPort
            // 
            resources.ApplyResources(this.lbl_noPort, "lbl_noPort");
            this.lbl_noPort.Name = "lbl_noPort";
            this.toolTip1.SetToolTip(this.lbl_noPort, resources.GetString("lbl_noPort.ToolTip"));
            // 
            // cbx_stop
            // 
            resources.ApplyResources(this.cbx_stop, "cbx_stop");
            this.cbx_stop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_stop.FormattingEnabled = true;
            this.cbx_stop.Name = "cbx_stop";
            this.toolTip1.SetToolTip(this.cbx_stop, resources.GetString("cbx_stop.ToolTip"));
            // 
            // cbx_parity
            // 
            resources.ApplyResources(this.cbx_parity, "cbx_parity");
            this.cbx_parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_parity.FormattingEnabled = true;
            this.cbx_parity.Name = "cbx_parity";
            this.toolTip1.SetToolTip(this.cbx_parity, resources.GetString("cbx_parity.ToolTip"));
            // 
            // cbx_databits
            // 
            resources.ApplyResources(this.cbx_databits, "cbx_databits");
            this.cbx_databits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_databits.FormattingEnabled = true;
            this.cbx_databits.Name = "cbx_databits";
            this.toolTip1.SetToolTip(this.cbx_databits, resources.GetString("cbx_databits.ToolTip"));
            // 
            // cbx_baud
            // 
            resources.ApplyResources(this.cbx_baud, "cbx_baud");
            this.cbx_baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_baud.FormattingEnabled = true;
            this.cbx_baud.Name = "cbx_baud";
            this.toolTip1.SetToolTip(this.cbx_baud, resources.GetString("cbx_baud.ToolTip"));
            // 
            // cbx_port
            // 
            resources.ApplyResources(this.cbx_port, "cbx_port");
            this.cbx_port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_port.FormattingEnabled = true;
            this.cbx_port.Name = "cbx_port";
            this.toolTip1.SetToolTip(this.cbx_port, resources.GetString("cbx_port.ToolTip"));
            this.cbx_port.MouseHover += new System.EventHandler(this.cbx_port_MouseHover);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.toolTip1.SetToolTip(this.btn_cancel, resources.GetString("btn_cancel.ToolTip"));
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.toolTip1.SetToolTip(this.btn_ok, resources.GetString("btn_ok.ToolTip"));
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 200;
            this.toolTip1.ReshowDelay = 100;
            // 
            // Form2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gBox_Settings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form2";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.Form2_Load);
            this.gBox_Settings.ResumeLayout(false);
            this.gBox_Settings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_Port;
        private System.Windows.Forms.Label lbl_baud;
        private System.Windows.Forms.Label lbl_databits;
        private System.Windows.Forms.Label lbl_parity;
        private System.Windows.Forms.Label lbl_stopbits;
        private System.Windows.Forms.GroupBox gBox_Settings;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.ComboBox cbx_stop;
        private System.Windows.Forms.ComboBox cbx_parity;
        private System.Windows.Forms.ComboBox cbx_databits;
        private System.Windows.Forms.ComboBox cbx_baud;
        private System.Windows.Forms.ComboBox cbx_port;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lbl_noPort;
    }
}
