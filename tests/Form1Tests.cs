using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WetterstationCOM.Tests
{
    // Drives the main window as Program creates it; needs a display (xvfb-run).
    public class Form1Tests
    {
        /// <summary>
        /// Searches nested containers too; Single throws when the name matches no control or more
        /// than one.
        /// </summary>
        internal static T Find<T>(Form p_form, string p_name) where T : Control
        {
            return (T)p_form.Controls.Find(p_name, true).Single();
        }

        /// <summary>
        /// Reads a non-public instance field by reflection; a wrong name makes GetField give null,
        /// so the call fails with NullReferenceException.
        /// </summary>
        internal static T Field<T>(object p_owner, string p_name)
        {
            return (T)p_owner.GetType().GetField(p_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p_owner);
        }

        /// <summary>
        /// Runs the window's events, timers included, until the condition holds or 5 s pass.
        /// </summary>
        internal static void PumpEventsUntil(Func<bool> p_condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Gives up silently after 5 s, so the caller must assert the condition itself
            // afterwards.
            while (!p_condition() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                // Sleeping keeps the loop from spinning while timers are pending.
                System.Threading.Thread.Sleep(10);
            }
        }

        [Fact]
        public void StationListHoldsTheNineModels()
        {
            using (Form1 form = new Form1())
            {
                ComboBox stations = Find<ComboBox>(form, "cbx_weatherstations");

                Assert.Equal(9, stations.Items.Count);
                // The first model in the list is the one selected when the window opens.
                Assert.Equal("P03/3-RS485 basic", stations.SelectedItem.ToString());
            }
        }

        [Fact]
        public void ChoosingTheSunSensorSetsItsCaptionFramesAndLine()
        {
            using (Form1 form = FormWithStation(WeatherStationType.P03_SOMFY))
            {
                Assert.Equal("Sonne (Lux)", Find<GroupBox>(form, "gbx_sun").Text);
                Assert.Equal(new[] { "Data", "Acknowledge" }, Find<ComboBox>(form, "cbx_send_frames").Items.Cast<string>());
                // The port's type is the stand-in off Windows, so it is read by name.
                object port = Field<object>(form, "serialPort1");
                Assert.Equal(9600, port.GetType().GetProperty("BaudRate").GetValue(port));
                Assert.Equal(Parity.Even, port.GetType().GetProperty("Parity").GetValue(port));
            }
        }

        [Fact]
        public void StationChangeLeavesNoRequestFrameToSend()
        {
            using (Form1 form = new Form1())
            {
                ComboBox stations = Find<ComboBox>(form, "cbx_weatherstations");
                List<WeatherStation> models = stations.Items.Cast<WeatherStation>().ToList();
                stations.SelectedIndex = models.FindIndex(s => s.StationType == WeatherStationType.P03_MODBUS);
                Find<ComboBox>(form, "cbx_send_frames").SelectedItem = "Data";
                // The frame is picked for Modbus first, so the empty line below shows that the
                // station change cleared it.
                Assert.NotEmpty(Field<LineViewerContext>(form, "send_viewer").CurrentLine);

                stations.SelectedIndex = models.FindIndex(s => s.StationType == WeatherStationType.P03_SOMFY);

                Assert.Empty(Field<LineViewerContext>(form, "send_viewer").CurrentLine);
            }
        }

        [Fact]
        public void LanguageMenuSwitchesControlAndMenuTexts()
        {
            using (Form1 form = new Form1())
            {
                Button connect = Find<Button>(form, "btn_connect");
                ToolStripMenuItem file_menu = Field<ToolStripMenuItem>(form, "toolStripMenuItem1");
                // A separator line in a submenu is passed over.
                file_menu.DropDownItems.Insert(0, new ToolStripSeparator());

                Field<ToolStripMenuItem>(form, "englischToolStripMenuItem").PerformClick();
                Assert.Equal("Connect", connect.Text);
                Assert.Equal("File", file_menu.Text);

                Field<ToolStripMenuItem>(form, "deutschToolStripMenuItem").PerformClick();
                Assert.Equal("Verbinden", connect.Text);
                Assert.Equal("Datei", file_menu.Text);
            }
        }

        [Fact]
        public void StreamModeShowsBytesAtOnceAndFrameModeWaitsForTheFrameTimer()
        {
            using (Form1 form = new Form1())
            {
                RichTextBox terminal = Find<RichTextBox>(form, "richTextBox1");
                // A button clicks only while it is shown.
                form.Show();

                form.SerialReceived_Handler(Encoding.ASCII.GetBytes("W-03"));
                // Frame mode shows nothing at once: the bytes wait for the frame timer, which runs
                // only when events are pumped.
                Assert.Equal("", terminal.Text);
                PumpEventsUntil(() => terminal.Text != "");
                // The frame timer ends the frame with a newline.
                Assert.Equal("W-03\n", terminal.Text);

                Find<Button>(form, "btn_stream").PerformClick();
                form.SerialReceived_Handler(Encoding.ASCII.GetBytes("ab"));
                // Stream mode appends the bytes at once, with no newline.
                Assert.Equal("W-03\nab", terminal.Text);

                Find<Button>(form, "btn_frame").PerformClick();
                form.SerialReceived_Handler(Encoding.ASCII.GetBytes("cd"));
                // Back in frame mode, "cd" waits for the timer again, and no events are pumped
                // here.
                Assert.Equal("W-03\nab", terminal.Text);
            }
        }

        /// <summary>
        /// The caller owns the returned form and must dispose it.
        /// </summary>
        internal static Form1 FormWithStation(WeatherStationType p_type)
        {
            Form1 form = new Form1();
            ComboBox stations = Find<ComboBox>(form, "cbx_weatherstations");
            stations.SelectedIndex = stations.Items.Cast<WeatherStation>().ToList().FindIndex(s => s.StationType == p_type);
            return form;
        }

        [Fact]
        public void ReceivedFrameFillsTheFieldsAndTheStatusLine()
        {
            using (Form1 form = FormWithStation(WeatherStationType.P03_RS485_CET))
            {
                form.FrameReceived_Handler(FrameDecodingTests.RS485_CET_FRAME);

                Assert.Equal("-03.5", Find<TextBox>(form, "txt_temp_outside").Text);
                Assert.Equal("Ja", Find<TextBox>(form, "txt_rain").Text);
                Assert.Equal("14.12.26", Find<TextBox>(form, "txt_date").Text);
                Assert.Equal("P03/3-RS485-CET Daten empfangen", Field<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
                // The frame's ending ETX byte appears in the terminal as '#'.
                Assert.Equal("W-03.5051200N25012.4J3141226093015N1865#\n", Find<RichTextBox>(form, "richTextBox1").Text);
            }
        }

        [Fact]
        public void FrameOfAnotherModelIsNamedAndAnUnreadableFrameWarned()
        {
            using (Form1 form = FormWithStation(WeatherStationType.P03_RS485_GPS))
            {
                ToolStripStatusLabel status = Field<ToolStripStatusLabel>(form, "toolStripStatusLabel2");

                form.FrameReceived_Handler(FrameDecodingTests.RS485_CET_FRAME);
                // The status line names the model whose frame arrived, and the fields stay empty.
                Assert.StartsWith("P03/3-RS485 basic Die gewählte Wetterstation ist möglicherweise falsch!", status.Text);
                Assert.Equal("", Find<TextBox>(form, "txt_temp_outside").Text);

                form.FrameReceived_Handler(Encoding.ASCII.GetBytes("no station sends this"));
                Assert.StartsWith("Framedaten konnten nicht gelesen werden.", status.Text);
                Assert.Equal(System.Drawing.Color.Red, status.ForeColor);
            }
        }

        /// <summary>
        /// A libc call, so this test runs only off Windows.
        /// </summary>
        [DllImport("libc")]
        private static extern int symlink(string p_target, string p_link);

        [Fact]
        public void SerialHelperPairsShortAndLongPortNames()
        {
            // A fresh folder per run keeps links left by other runs out of the list.
            string folder = Path.Combine(Path.GetTempPath(), "wetterstation-test-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            string old_folder = Environment.GetEnvironmentVariable("WETTERSTATION_PORTS");
            try
            {
                // Both targets exist, so File.Exists follows the links and both ports count.
                symlink("/dev/null", Path.Combine(folder, "COM1"));
                symlink("/dev/zero", Path.Combine(folder, "COM12"));
                // The variable is process-wide; FrameDecodingTests turns off parallel tests, so no
                // other test sees this folder.
                Environment.SetEnvironmentVariable("WETTERSTATION_PORTS", folder);

                string[] short_names = SerialHelper.GetPortNamesShort();
                string[] long_names = SerialHelper.GetPortNamesLong();

                Assert.Equal(new[] { "COM1", "COM12" }, short_names.OrderBy(n => n));
                // Long names are matched by index, so they must come in the same order as the
                // short names.
                for (int i = 0; i < short_names.Length; i++)
                {
                    string device = short_names[i] == "COM1" ? "/dev/null" : "/dev/zero";
                    Assert.Equal(short_names[i] + " - Pseudo-Terminal " + device + " (" + short_names[i] + ")", long_names[i]);
                }
            }
            finally
            {
                // Restores the old value even when it was null, which removes the variable again.
                Environment.SetEnvironmentVariable("WETTERSTATION_PORTS", old_folder);
                Directory.Delete(folder, true);
            }
        }
    }
}
