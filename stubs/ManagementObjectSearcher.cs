// Stand-in for System.Management (WMI), compiled in off Windows only, where Mono's
// System.Management throws NotImplementedException. It answers SerialHelper's Win32_PnPEntity
// query with one device a port in the SerialPort stand-in's port folder, its caption naming the
// pseudo-terminal that the port links to, e.g. "Pseudo-Terminal /dev/pts/3 (COM3)".
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;

namespace System.Management
{
    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementBaseObject(Dictionary<string, object> p_properties)
        {
            properties = p_properties;
        }

        public object this[string p_property_name] { get { return properties[p_property_name]; } }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string p_query)
        {
            query = p_query;
        }

        public List<ManagementBaseObject> Get()
        {
            List<ManagementBaseObject> devices = new List<ManagementBaseObject>();
            if (!query.Contains("Win32_PnPEntity")) return devices;

            foreach (string port in SerialPort.GetPortNames())
            {
                byte[] target = new byte[4096];
                int length = readlink(Path.Combine(SerialPort.PortFolder, port), target, (IntPtr)target.Length).ToInt32();
                string device = length > 0 ? Encoding.UTF8.GetString(target, 0, length) : port;
                devices.Add(new ManagementBaseObject(new Dictionary<string, object> { { "Caption", "Pseudo-Terminal " + device + " (" + port + ")" } }));
            }
            return devices;
        }

        public void Dispose()
        {
        }

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr readlink(string p_path, byte[] p_buffer, IntPtr p_size);
    }
}
