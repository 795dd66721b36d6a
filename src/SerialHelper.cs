/*
 * Lists the serial ports in two parallel forms. GetPortNamesLong pairs each name from
 * SerialPort.GetPortNames with a matching device caption from the WMI Win32_PnPEntity class.
 * GetPortNamesShort cuts the COMn part back out of each long name. Both arrays keep the same order
 * and length, which callers need when pairing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Management;
using System.Text.RegularExpressions;

namespace WetterstationCOM
{
    public static class SerialHelper
    {
        #region Methods
        public static string[] GetPortNamesShort()
        {
            string[] long_port_names = GetPortNamesLong();
            List<string> normal_port_names = new List<string>();

            foreach (string port_name in long_port_names)
            {
                // Takes the first COMn match, which is the prefix GetPortNamesLong puts on each
                // entry; a name without that pattern gives an empty string.
                normal_port_names.Add(Regex.Match(port_name, @"COM\d+").Value);
            }

            return normal_port_names.ToArray();
        }

        public static string[] GetPortNamesLong()
        {
            String[] known_ports = SerialPort.GetPortNames();

            // Only devices whose caption contains "(COM" are fetched.
            using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'"))
            {
                String[] ports = SerialPort.GetPortNames();
               
                var portNames = searcher
                    .Get()
                    .Cast<ManagementBaseObject>()
                    .ToList()
                    .Select(p => p["Caption"].ToString());

                // Each entry is "COMn - " plus the first caption containing "(COMn)"; the
                // parentheses keep COM1 from matching (COM10). With no caption found,
                // FirstOrDefault gives null and the entry ends in "COMn - ".
                string[] hardwarePorts = ports.Select(n => n + " - " + portNames.FirstOrDefault(s => s.Contains("(" + n + ")"))).ToArray();

                String this_port, found_port = "";

                foreach (string long_port_name in hardwarePorts)
                {
                    // Checks each long name's COMn against the list from SerialPort.GetPortNames
                    // and throws when it is not there.
                    this_port = Regex.Match(long_port_name, @"COM\d+").Value;

                    foreach (String short_port_name in known_ports)
                    {
                        if (short_port_name == this_port)
                        {
                            found_port = short_port_name;
                            break;
                        }
                    }

                    if (found_port == "")
                    {
                        throw new Exception("Inkonsistenz zwischen langen und kurzen Port-Namen");
                    }
                }
               
                // hardwarePorts was built by ToArray above, so the captions were read before the
                // searcher is disposed.
                return hardwarePorts;
            }
        }
        #endregion
    }
}
