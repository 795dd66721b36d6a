using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace WetterstationCOM
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btn_connect = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.txt_number_format = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spracheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deutschToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englischToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeoffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_clear = new System.Windows.Forms.Button();
            this.btn_stream = new System.Windows.Forms.Button();
            this.btn_frame = new System.Windows.Forms.Button();
            this.txt_wind = new System.Windows.Forms.TextBox();
            this.txt_gps_azimuth = new System.Windows.Forms.TextBox();
            this.txt_day_of_week = new System.Windows.Forms.TextBox();
            this.txt_gps_elevation = new System.Windows.Forms.TextBox();
            this.txt_temp_outside = new System.Windows.Forms.TextBox();
            this.txt_rain = new System.Windows.Forms.TextBox();
            this.txt_date = new System.Windows.Forms.TextBox();
            this.lbl_temp_outside = new System.Windows.Forms.Label();
            this.lbl_twilight = new System.Windows.Forms.Label();
            this.txt_daylight = new System.Windows.Forms.TextBox();
            this.lbl_daylight = new System.Windows.Forms.Label();
            this.lbl_wind = new System.Windows.Forms.Label();
            this.lbl_rain = new System.Windows.Forms.Label();
            this.lbl_date = new System.Windows.Forms.Label();
            this.lbl_time = new System.Windows.Forms.Label();
            this.lbl_day_of_week = new System.Windows.Forms.Label();
            this.gbx_time = new System.Windows.Forms.GroupBox();
            this.txt_days_since_2000 = new System.Windows.Forms.TextBox();
            this.lbl_days_since_2000 = new System.Windows.Forms.Label();
            this.txt_day_minutes = new System.Windows.Forms.TextBox();
            this.lbl_day_minutes = new System.Windows.Forms.Label();
            this.txt_summertime = new System.Windows.Forms.TextBox();
            this.lbl_summertime = new System.Windows.Forms.Label();
            this.txt_time = new System.Windows.Forms.TextBox();
            this.gbx_gps = new System.Windows.Forms.GroupBox();
            this.txt_gps_status = new System.Windows.Forms.TextBox();
            this.lbl_gps_valid = new System.Windows.Forms.Label();
            this.lbl_gps_width = new System.Windows.Forms.Label();
            this.txt_gps_width = new System.Windows.Forms.TextBox();
            this.lbl_gps_length = new System.Windows.Forms.Label();
            this.txt_gps_length = new System.Windows.Forms.TextBox();
            this.lbl_gps_elevation = new System.Windows.Forms.Label();
            this.lbl_gps_azimuth = new System.Windows.Forms.Label();
            this.gbx_climate = new System.Windows.Forms.GroupBox();
            this.txt_sun_east = new System.Windows.Forms.TextBox();
            this.txt_sun_south = new System.Windows.Forms.TextBox();
            this.txt_sun_west = new System.Windows.Forms.TextBox();
            this.lbl_sun_east = new System.Windows.Forms.Label();
            this.lbl_sun_south = new System.Windows.Forms.Label();
            this.lbl_sun_west = new System.Windows.Forms.Label();
            this.gbx_sun = new System.Windows.Forms.GroupBox();
            this.gbx_light = new System.Windows.Forms.GroupBox();
            this.txt_twilight = new System.Windows.Forms.TextBox();
            this.btn_send = new System.Windows.Forms.Button();
            this.cbx_weatherstations = new System.Windows.Forms.ComboBox();
            this.lbl_weatherstation = new System.Windows.Forms.Label();
            this.frame_timer = new System.Windows.Forms.Timer(this.components);
            this.cbx_send_frames = new System.Windows.Forms.ComboBox();
            this.lbl_reqest_frame = new System.Windows.Forms.Label();
            this.txt_send_frame = new System.Windows.Forms.TextBox();
            this.rbtn_ascii_rx = new System.Windows.Forms.RadioButton();
            this.rbtn_hex_rx = new System.Windows.Forms.RadioButton();
            this.rbtn_dez_rx = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbtn_dez_tx = new System.Windows.Forms.RadioButton();
            this.rbtn_hex_tx = new System.Windows.Forms.RadioButton();
            this.rbtn_ascii_tx = new System.Windows.Forms.RadioButton();
            this.pic_peltavik_logo = new System.Windows.Forms.PictureBox();
            this.numUpDown_Seconds = new System.Windows.Forms.NumericUpDown();
            this.lbl_auto_sek_1 = new System.Windows.Forms.Label();
            this.lbl_auto_sek_2 = new System.Windows.Forms.Label();
            this.check_auto = new System.Windows.Forms.CheckBox();
            this.sende_timer = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.gbx_time.SuspendLayout();
            this.gbx_gps.SuspendLayout();
            this.gbx_climate.SuspendLayout();
            this.gbx_sun.SuspendLayout();
            this.gbx_light.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_peltavik_logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Seconds)).BeginInit();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 19200;
            this.serialPort1.PortName = "COM5";
            this.serialPort1.ReceivedBytesThreshold = 61;
            this.serialPort1.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(this.serialPort1_ErrorReceived);
            this.serialPort1.PinChanged += new System.IO.Ports.SerialPinChangedEventHandler(this.serialPort1_PinChanged);
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            // 
            // btn_connect
            // 
            resources.ApplyResources(this.btn_connect, "btn_connect");
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.UseVisualStyleBackColor = true;
            this.btn_connect.Click += new System.EventHandler(this.btn_connect_Click);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // txt_number_format
            // 
            this.txt_number_format.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txt_number_format, "txt_number_format");
            this.txt_number_format.Name = "txt_number_format";
            this.txt_number_format.ReadOnly = true;
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.einstellungenToolStripMenuItem,
            this.hilfeToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.beendenToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            resources.ApplyResources(this.beendenToolStripMenuItem, "beendenToolStripMenuItem");
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
            // 
            // einstellungenToolStripMenuItem
            // 
            this.einstellungenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portToolStripMenuItem,
            this.spracheToolStripMenuItem});
            this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
            resources.ApplyResources(this.einstellungenToolStripMenuItem, "einstellungenToolStripMenuItem");
            // 
            // portToolStripMenuItem
            // 
            this.portToolStripMenuItem.Name = "portToolStripMenuItem";
            resources.ApplyResources(this.portToolStripMenuItem, "portToolStripMenuItem");
            this.portToolStripMenuItem.Click += new System.EventHandler(this.portToolStripMenuItem_Click);
            // 
            // spracheToolStripMenuItem
            // 
            this.spracheToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deutschToolStripMenuItem,
            this.englischToolStripMenuItem});
            this.spracheToolStripMenuItem.Name = "spracheToolStripMenuItem";
            resources.ApplyResources(this.spracheToolStripMenuItem, "spracheToolStripMenuItem");
            // 
            // deutschToolStripMenuItem
            // 
            this.deutschToolStripMenuItem.CheckOnClick = true;
            this.deutschToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deutschToolStripMenuItem.Name = "deutschToolStripMenuItem";
            resources.ApplyResources(this.deutschToolStripMenuItem, "deutschToolStripMenuItem");
            this.deutschToolStripMenuItem.Click += new System.EventHandler(this.deutschToolStripMenuItem_Click);
            // 
            // englischToolStripMenuItem
            // 
            this.englischToolStripMenuItem.CheckOnClick = true;
            this.englischToolStripMenuItem.Name = "englischToolStripMenuItem";
            resources.ApplyResources(this.englischToolStripMenuItem, "englischToolStripMenuItem");
            this.englischToolStripMenuItem.Click += new System.EventHandler(this.englischToolStripMenuItem_Click);
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hilfeoffnenToolStripMenuItem});
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            resources.ApplyResources(this.hilfeToolStripMenuItem, "hilfeToolStripMenuItem");
            // 
            // hilfeoffnenToolStripMenuItem
            // 
            this.hilfeoffnenToolStripMenuItem.Name = "hilfeoffnenToolStripMenuItem";
            resources.ApplyResources(this.hilfeoffnenToolStripMenuItem, "hilfeoffnenToolStripMenuItem");
            this.hilfeoffnenToolStripMenuItem.Click += new System.EventHandler(this.hilfeoffnenToolStripMenuItem_Click);
            // 
            // btn_clear
            // 
            resources.ApplyResources(this.btn_clear, "btn_clear");
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.UseVisualStyleBackColor = true;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // btn_stream
            // 
            resources.ApplyResources(this.btn_stream, "btn_stream");
            this.btn_stream.Name = "btn_stream";
            this.btn_stream.UseVisualStyleBackColor = true;
            this.btn_stream.Click += new System.EventHandler(this.btn_stream_Click);
            // 
            // btn_frame
            // 
            resources.ApplyResources(this.btn_frame, "btn_frame");
            this.btn_frame.Name = "btn_frame";
            this.btn_frame.UseVisualStyleBackColor = true;
            this.btn_frame.Click += new System.EventHandler(this.btn_frame_Click);
            // 
            // txt_wind
            // 
            this.txt_wind.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_wind, "txt_wind");
            this.txt_wind.Name = "txt_wind";
            this.txt_wind.ReadOnly = true;
            // 
            // txt_gps_azimuth
            // 
            this.txt_gps_azimuth.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_gps_azimuth, "txt_gps_azimuth");
            this.txt_gps_azimuth.Name = "txt_gps_azimuth";
            this.txt_gps_azimuth.ReadOnly = true;
            // 
            // txt_day_of_week
            // 
            this.txt_day_of_week.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_day_of_week, "txt_day_of_week");
            this.txt_day_of_week.Name = "txt_day_of_week";
            this.txt_day_of_week.ReadOnly = true;
            // 
            // txt_gps_elevation
            // 
            this.txt_gps_elevation.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_gps_elevation, "txt_gps_elevation");
            this.txt_gps_elevation.Name = "txt_gps_elevation";
            this.txt_gps_elevation.ReadOnly = true;
            // 
            // txt_temp_outside
            // 
            this.txt_temp_outside.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_temp_outside, "txt_temp_outside");
            this.txt_temp_outside.Name = "txt_temp_outside";
            this.txt_temp_outside.ReadOnly = true;
            // 
            // txt_rain
            // 
            this.txt_rain.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_rain, "txt_rain");
            this.txt_rain.Name = "txt_rain";
            this.txt_rain.ReadOnly = true;
            // 
            // txt_date
            // 
            this.txt_date.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_date, "txt_date");
            this.txt_date.Name = "txt_date";
            this.txt_date.ReadOnly = true;
            // 
            // lbl_temp_outside
            // 
            resources.ApplyResources(this.lbl_temp_outside, "lbl_temp_outside");
            this.lbl_temp_outside.Name = "lbl_temp_outside";
            // 
            // lbl_twilight
            // 
            resources.ApplyResources(this.lbl_twilight, "lbl_twilight");
            this.lbl_twilight.Name = "lbl_twilight";
            // 
            // txt_daylight
            // 
            this.txt_daylight.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_daylight, "txt_daylight");
            this.txt_daylight.Name = "txt_daylight";
            this.txt_daylight.ReadOnly = true;
            // 
            // lbl_daylight
            // 
            resources.ApplyResources(this.lbl_daylight, "lbl_daylight");
            this.lbl_daylight.Name = "lbl_daylight";
            // 
            // lbl_wind
            // 
            resources.ApplyResources(this.lbl_wind, "lbl_wind");
            this.lbl_wind.Name = "lbl_wind";
            // 
            // lbl_rain
            // 
            resources.ApplyResources(this.lbl_rain, "lbl_rain");
            this.lbl_rain.Name = "lbl_rain";
            // 
            // lbl_date
            // 
            resources.ApplyResources(this.lbl_date, "lbl_date");
            this.lbl_date.Name = "lbl_date";
            // 
            // lbl_time
            // 
            resources.ApplyResources(this.lbl_time, "lbl_time");
            this.lbl_time.Name = "lbl_time";
            // 
            // lbl_day_of_week
            // 
            resources.ApplyResources(this.lbl_day_of_week, "lbl_day_of_week");
            this.lbl_day_of_week.Name = "lbl_day_of_week";
            // 
            // gbx_time
            // 
            this.gbx_time.Controls.Add(this.txt_days_since_2000);
            this.gbx_time.Controls.Add(this.lbl_days_since_2000);
            this.gbx_time.Controls.Add(this.txt_day_minutes);
            this.gbx_time.Controls.Add(this.lbl_day_minutes);
            this.gbx_time.Controls.Add(this.txt_summertime);
            this.gbx_time.Controls.Add(this.lbl_summertime);
            this.gbx_time.Controls.Add(this.lbl_day_of_week);
            this.gbx_time.Controls.Add(this.lbl_time);
            this.gbx_time.Controls.Add(this.lbl_date);
            this.gbx_time.Controls.Add(this.txt_date);
            this.gbx_time.Controls.Add(this.txt_time);
            this.gbx_time.Controls.Add(this.txt_day_of_week);
            resources.ApplyResources(this.gbx_time, "gbx_time");
            this.gbx_time.Name = "gbx_time";
            this.gbx_time.TabStop = false;
            // 
            // txt_days_since_2000
            // 
            this.txt_days_since_2000.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_days_since_2000, "txt_days_since_2000");
            this.txt_days_since_2000.Name = "txt_days_since_2000";
            this.txt_days_since_2000.ReadOnly = true;
            // 
            // lbl_days_since_2000
            // 
            resources.ApplyResources(this.lbl_days_since_2000, "lbl_days_since_2000");
            this.lbl_days_since_2000.Name = "lbl_days_since_2000";
            // 
            // txt_day_minutes
            // 
            this.txt_day_minutes.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_day_minutes, "txt_day_minutes");
            this.txt_day_minutes.Name = "txt_day_minutes";
            this.txt_day_minutes.ReadOnly = true;
            // 
            // lbl_day_minutes
            // 
            resources.ApplyResources(this.lbl_day_minutes, "lbl_day_minutes");
            this.lbl_day_minutes.Name = "lbl_day_minutes";
            // 
            // txt_summertime
            // 
            this.txt_summertime.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_summertime, "txt_summertime");
            this.txt_summertime.Name = "txt_summertime";
            this.txt_summertime.ReadOnly = true;
            // 
            // lbl_summertime
            // 
            resources.ApplyResources(this.lbl_summertime, "lbl_summertime");
            this.lbl_summertime.Name = "lbl_summertime";
            // 
            // txt_time
            // 
            this.txt_time.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_time, "txt_time");
            this.txt_time.Name = "txt_time";
            this.txt_time.ReadOnly = true;
            // 
            // gbx_gps
            // 
            this.gbx_gps.Controls.Add(this.txt_gps_status);
            this.gbx_gps.Controls.Add(this.lbl_gps_valid);
            this.gbx_gps.Controls.Add(this.lbl_gps_width);
            this.gbx_gps.Controls.Add(this.txt_gps_width);
            this.gbx_gps.Controls.Add(this.lbl_gps_length);
            this.gbx_gps.Controls.Add(this.txt_gps_length);
            this.gbx_gps.Controls.Add(this.lbl_gps_elevation);
            this.gbx_gps.Controls.Add(this.lbl_gps_azimuth);
            this.gbx_gps.Controls.Add(this.txt_gps_azimuth);
            this.gbx_gps.Controls.Add(this.txt_gps_elevation);
            resources.ApplyResources(this.gbx_gps, "gbx_gps");
            this.gbx_gps.Name = "gbx_gps";
            this.gbx_gps.TabStop = false;
            // 
            // txt_gps_status
            // 
            this.txt_gps_status.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_gps_status, "txt_gps_status");
            this.txt_gps_status.Name = "txt_gps_status";
            this.txt_gps_status.ReadOnly = true;
            // 
            // lbl_gps_valid
            // 
            resources.ApplyResources(this.lbl_gps_valid, "lbl_gps_valid");
            this.lbl_gps_valid.Name = "lbl_gps_valid";
            // 
            // lbl_gps_width
            // 
            resources.ApplyResources(this.lbl_gps_width, "lbl_gps_width");
            this.lbl_gps_width.Name = "lbl_gps_width";
            // 
            // txt_gps_width
            // 
            this.txt_gps_width.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_gps_width, "txt_gps_width");
            this.txt_gps_width.Name = "txt_gps_width";
            this.txt_gps_width.ReadOnly = true;
            // 
            // lbl_gps_length
            // 
            resources.ApplyResources(this.lbl_gps_length, "lbl_gps_length");
            this.lbl_gps_length.Name = "lbl_gps_length";
            // 
            // txt_gps_length
            // 
            this.txt_gps_length.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_gps_length, "txt_gps_length");
            this.txt_gps_length.Name = "txt_gps_length";
            this.txt_gps_length.ReadOnly = true;
            // 
            // lbl_gps_elevation
            // 
            resources.ApplyResources(this.lbl_gps_elevation, "lbl_gps_elevation");
            this.lbl_gps_elevation.Name = "lbl_gps_elevation";
            // 
            // lbl_gps_azimuth
            // 
            resources.ApplyResources(this.lbl_gps_azimuth, "lbl_gps_azimuth");
            this.lbl_gps_azimuth.Name = "lbl_gps_azimuth";
            // 
            // gbx_climate
            // 
            this.gbx_climate.Controls.Add(this.lbl_rain);
            this.gbx_climate.Controls.Add(this.lbl_wind);
            this.gbx_climate.Controls.Add(this.lbl_temp_outside);
            this.gbx_climate.Controls.Add(this.txt_rain);
            this.gbx_climate.Controls.Add(this.txt_wind);
            this.gbx_climate.Controls.Add(this.txt_temp_outside);
            resources.ApplyResources(this.gbx_climate, "gbx_climate");
            this.gbx_climate.Name = "gbx_climate";
            this.gbx_climate.TabStop = false;
            // 
            // txt_sun_east
            // 
            this.txt_sun_east.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_sun_east, "txt_sun_east");
            this.txt_sun_east.Name = "txt_sun_east";
            this.txt_sun_east.ReadOnly = true;
            // 
            // txt_sun_south
            // 
            this.txt_sun_south.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_sun_south, "txt_sun_south");
            this.txt_sun_south.Name = "txt_sun_south";
            this.txt_sun_south.ReadOnly = true;
            // 
            // txt_sun_west
            // 
            this.txt_sun_west.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_sun_west, "txt_sun_west");
            this.txt_sun_west.Name = "txt_sun_west";
            this.txt_sun_west.ReadOnly = true;
            // 
            // lbl_sun_east
            // 
            resources.ApplyResources(this.lbl_sun_east, "lbl_sun_east");
            this.lbl_sun_east.Name = "lbl_sun_east";
            // 
            // lbl_sun_south
            // 
            resources.ApplyResources(this.lbl_sun_south, "lbl_sun_south");
            this.lbl_sun_south.Name = "lbl_sun_south";
            // 
            // lbl_sun_west
            // 
            resources.ApplyResources(this.lbl_sun_west, "lbl_sun_west");
            this.lbl_sun_west.Name = "lbl_sun_west";
            // 
            // gbx_sun
            // 
            this.gbx_sun.Controls.Add(this.lbl_sun_west);
            this.gbx_sun.Controls.Add(this.lbl_sun_south);
            this.gbx_sun.Controls.Add(this.lbl_sun_east);
            this.gbx_sun.Controls.Add(this.txt_sun_west);
            this.gbx_sun.Controls.Add(this.txt_sun_south);
            this.gbx_sun.Controls.Add(this.txt_sun_east);
            resources.ApplyResources(this.gbx_sun, "gbx_sun");
            this.gbx_sun.Name = "gbx_sun";
            this.gbx_sun.TabStop = false;
            // 
            // gbx_light
            // 
            this.gbx_light.Controls.Add(this.txt_twilight);
            this.gbx_light.Controls.Add(this.gbx_sun);
            this.gbx_light.Controls.Add(this.lbl_daylight);
            this.gbx_light.Controls.Add(this.lbl_twilight);
            this.gbx_light.Controls.Add(this.txt_daylight);
            resources.ApplyResources(this.gbx_light, "gbx_light");
            this.gbx_light.Name = "gbx_light";
            this.gbx_light.TabStop = false;
            // 
            // txt_twilight
            // 
            this.txt_twilight.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.txt_twilight, "txt_twilight");
            this.txt_twilight.Name = "txt_twilight";
            this.txt_twilight.ReadOnly = true;
            // 
            // btn_send
            // 
            resources.ApplyResources(this.btn_send, "btn_send");
            this.btn_send.Name = "btn_send";
            this.btn_send.UseVisualStyleBackColor = true;
            this.btn_send.Click += new System.EventHandler(this.btn_send_Click);
            // 
            // cbx_weatherstations
            // 
            this.cbx_weatherstations.BackColor = System.Drawing.SystemColors.Window;
            this.cbx_weatherstations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_weatherstations.FormattingEnabled = true;
            resources.ApplyResources(this.cbx_weatherstations, "cbx_weatherstations");
            this.cbx_weatherstations.Name = "cbx_weatherstations";
            this.cbx_weatherstations.SelectedIndexChanged += new System.EventHandler(this.cbx_weatherstations_SelectedIndexChanged);
            // 
            // lbl_weatherstation
            // 
            resources.ApplyResources(this.lbl_weatherstation, "lbl_weatherstation");
            this.lbl_weatherstation.Name = "lbl_weatherstation";
            // 
            // frame_timer
            // 
            this.frame_timer.Interval = 200;
            this.frame_timer.Tick += new System.EventHandler(this.frame_timer_Timeout);
            // 
            // cbx_send_frames
            // 
            this.cbx_send_frames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_send_frames.FormattingEnabled = true;
            resources.ApplyResources(this.cbx_send_frames, "cbx_send_frames");
            this.cbx_send_frames.Name = "cbx_send_frames";
            this.cbx_send_frames.SelectedIndexChanged += new System.EventHandler(this.cbx_send_frames_SelectedIndexChanged);
            // 
            // lbl_reqest_frame
            // 
            resources.ApplyResources(this.lbl_reqest_frame, "lbl_reqest_frame");
            this.lbl_reqest_frame.Name = "lbl_reqest_frame";
            // 
            // txt_send_frame
            // 
            this.txt_send_frame.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txt_send_frame, "txt_send_frame");
            this.txt_send_frame.Name = "txt_send_frame";
            this.txt_send_frame.ReadOnly = true;
            // 
            // rbtn_ascii_rx
            // 
            resources.ApplyResources(this.rbtn_ascii_rx, "rbtn_ascii_rx");
            this.rbtn_ascii_rx.Name = "rbtn_ascii_rx";
            this.rbtn_ascii_rx.TabStop = true;
            this.rbtn_ascii_rx.UseVisualStyleBackColor = false;
            // 
            // rbtn_hex_rx
            // 
            resources.ApplyResources(this.rbtn_hex_rx, "rbtn_hex_rx");
            this.rbtn_hex_rx.Name = "rbtn_hex_rx";
            this.rbtn_hex_rx.TabStop = true;
            this.rbtn_hex_rx.UseVisualStyleBackColor = true;
            // 
            // rbtn_dez_rx
            // 
            resources.ApplyResources(this.rbtn_dez_rx, "rbtn_dez_rx");
            this.rbtn_dez_rx.Name = "rbtn_dez_rx";
            this.rbtn_dez_rx.TabStop = true;
            this.rbtn_dez_rx.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbtn_dez_rx);
            this.panel1.Controls.Add(this.rbtn_hex_rx);
            this.panel1.Controls.Add(this.rbtn_ascii_rx);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbtn_dez_tx);
            this.panel2.Controls.Add(this.rbtn_hex_tx);
            this.panel2.Controls.Add(this.rbtn_ascii_tx);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // rbtn_dez_tx
            // 
            resources.ApplyResources(this.rbtn_dez_tx, "rbtn_dez_tx");
            this.rbtn_dez_tx.Name = "rbtn_dez_tx";
            this.rbtn_dez_tx.TabStop = true;
            this.rbtn_dez_tx.UseVisualStyleBackColor = true;
            // 
            // rbtn_hex_tx
            // 
            resources.ApplyResources(this.rbtn_hex_tx, "rbtn_hex_tx");
            this.rbtn_hex_tx.Name = "rbtn_hex_tx";
            this.rbtn_hex_tx.TabStop = true;
            this.rbtn_hex_tx.UseVisualStyleBackColor = true;
            // 
            // rbtn_ascii_tx
            // 
            resources.ApplyResources(this.rbtn_ascii_tx, "rbtn_ascii_tx");
            this.rbtn_ascii_tx.Name = "rbtn_ascii_tx";
            this.rbtn_ascii_tx.TabStop = true;
            this.rbtn_ascii_tx.UseVisualStyleBackColor = false;
            // 
            // pic_peltavik_logo
            // 
            resources.ApplyResources(this.pic_peltavik_logo, "pic_peltavik_logo");
            this.pic_peltavik_logo.Image = global::WetterstationCOM.Properties.Resources.Peltavik_Logo;
            this.pic_peltavik_logo.Name = "pic_peltavik_logo";
            this.pic_peltavik_logo.TabStop = false;
            // 
            // numUpDown_Seconds
            // 
            resources.ApplyResources(this.numUpDown_Seconds, "numUpDown_Seconds");
            this.numUpDown_Seconds.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDown_Seconds.Name = "numUpDown_Seconds";
            this.numUpDown_Seconds.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDown_Seconds.ValueChanged += new System.EventHandler(this.numUpDown_Seconds_ValueChanged);
            // 
            // lbl_auto_sek_1
            // 
            resources.ApplyResources(this.lbl_auto_sek_1, "lbl_auto_sek_1");
            this.lbl_auto_sek_1.Name = "lbl_auto_sek_1";
            // 
            // lbl_auto_sek_2
            // 
            resources.ApplyResources(this.lbl_auto_sek_2, "lbl_auto_sek_2");
            this.lbl_auto_sek_2.Name = "lbl_auto_sek_2";
            // 
            // check_auto
            // 
            resources.ApplyResources(this.check_auto, "check_auto");
            this.check_auto.Name = "check_auto";
            this.check_auto.UseVisualStyleBackColor = true;
            this.check_auto.CheckedChanged += new System.EventHandler(this.check_auto_CheckedChanged);
            // 
            // sende_timer
            // 
            this.sende_timer.Interval = 1000;
            this.sende_timer.Tick += new System.EventHandler(this.sende_timer_Tick);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.check_auto);
            this.Controls.Add(this.lbl_auto_sek_2);
            this.Controls.Add(this.lbl_auto_sek_1);
            this.Controls.Add(this.numUpDown_Seconds);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txt_send_frame);
            this.Controls.Add(this.lbl_reqest_frame);
            this.Controls.Add(this.cbx_send_frames);
            this.Controls.Add(this.lbl_weatherstation);
            this.Controls.Add(this.cbx_weatherstations);
            this.Controls.Add(this.btn_send);
            this.Controls.Add(this.gbx_light);
            this.Controls.Add(this.gbx_climate);
            this.Controls.Add(this.gbx_gps);
            this.Controls.Add(this.gbx_time);
            this.Controls.Add(this.btn_frame);
            this.Controls.Add(this.btn_stream);
            this.Controls.Add(this.btn_clear);
            this.Controls.Add(this.txt_number_format);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.btn_connect);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.pic_peltavik_logo);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.gbx_time.ResumeLayout(false);
            this.gbx_time.PerformLayout();
            this.gbx_gps.ResumeLayout(false);
            this.gbx_gps.PerformLayout();
            this.gbx_climate.ResumeLayout(false);
            this.gbx_climate.PerformLayout();
            this.gbx_sun.ResumeLayout(false);
            this.gbx_sun.PerformLayout();
            this.gbx_light.ResumeLayout(false);
            this.gbx_light.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_peltavik_logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Seconds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button btn_connect;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.TextBox txt_number_format;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.Button btn_stream;
        private System.Windows.Forms.Button btn_frame;
        private System.Windows.Forms.TextBox txt_wind;
        private System.Windows.Forms.TextBox txt_gps_azimuth;
        private System.Windows.Forms.TextBox txt_day_of_week;
        private System.Windows.Forms.TextBox txt_gps_elevation;
        private System.Windows.Forms.TextBox txt_temp_outside;
        private System.Windows.Forms.TextBox txt_rain;
        private System.Windows.Forms.TextBox txt_date;
        private System.Windows.Forms.Label lbl_temp_outside;
        private System.Windows.Forms.Label lbl_twilight;
        private System.Windows.Forms.TextBox txt_daylight;
        private System.Windows.Forms.Label lbl_daylight;
        private System.Windows.Forms.Label lbl_wind;
        private System.Windows.Forms.Label lbl_rain;
        private System.Windows.Forms.Label lbl_date;
        private System.Windows.Forms.Label lbl_time;
        private System.Windows.Forms.Label lbl_day_of_week;
        private System.Windows.Forms.GroupBox gbx_time;
        private System.Windows.Forms.GroupBox gbx_gps;
        private System.Windows.Forms.Label lbl_gps_azimuth;
        private System.Windows.Forms.Label lbl_gps_width;
        private System.Windows.Forms.TextBox txt_gps_width;
        private System.Windows.Forms.Label lbl_gps_length;
        private System.Windows.Forms.TextBox txt_gps_length;
        private System.Windows.Forms.Label lbl_gps_elevation;
        private System.Windows.Forms.Label lbl_summertime;
        private System.Windows.Forms.GroupBox gbx_climate;
        private System.Windows.Forms.TextBox txt_sun_east;
        private System.Windows.Forms.TextBox txt_sun_south;
        private System.Windows.Forms.TextBox txt_sun_west;
        private System.Windows.Forms.Label lbl_sun_east;
        private System.Windows.Forms.Label lbl_sun_south;
        private System.Windows.Forms.Label lbl_sun_west;
        private System.Windows.Forms.GroupBox gbx_sun;
        private System.Windows.Forms.GroupBox gbx_light;
        private System.Windows.Forms.TextBox txt_summertime;
        private System.Windows.Forms.TextBox txt_twilight;
        private System.Windows.Forms.TextBox txt_time;
        private System.Windows.Forms.Button btn_send;
        private System.Windows.Forms.ToolStripMenuItem einstellungenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
        private System.Windows.Forms.ComboBox cbx_weatherstations;
        private System.Windows.Forms.Label lbl_weatherstation;
        private System.Windows.Forms.Timer frame_timer;
        private System.Windows.Forms.ComboBox cbx_send_frames;
        private System.Windows.Forms.Label lbl_reqest_frame;
        private System.Windows.Forms.TextBox txt_send_frame;
        private System.Windows.Forms.Label lbl_gps_valid;
        private System.Windows.Forms.TextBox txt_gps_status;
        private System.Windows.Forms.TextBox txt_days_since_2000;
        private System.Windows.Forms.Label lbl_days_since_2000;
        private System.Windows.Forms.TextBox txt_day_minutes;
        private System.Windows.Forms.Label lbl_day_minutes;
        private System.Windows.Forms.RadioButton rbtn_hex_rx;
        private System.Windows.Forms.RadioButton rbtn_dez_rx;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbtn_ascii_rx;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbtn_dez_tx;
        private System.Windows.Forms.RadioButton rbtn_hex_tx;
        private System.Windows.Forms.RadioButton rbtn_ascii_tx;
        private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hilfeoffnenToolStripMenuItem;
        private System.Windows.Forms.PictureBox pic_peltavik_logo;
        private System.Windows.Forms.NumericUpDown numUpDown_Seconds;
        private System.Windows.Forms.Label lbl_auto_sek_1;
        private System.Windows.Forms.Label lbl_auto_sek_2;
        private System.Windows.Forms.CheckBox check_auto;
        private System.Windows.Forms.Timer sende_timer;
        private System.Windows.Forms.ToolStripMenuItem spracheToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deutschToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englischToolStripMenuItem;
    }
}
