// Stand-in for System.IO.Ports.SerialPort, compiled in off Windows only: Mono's SerialPort
// cannot set ReceivedBytesThreshold, raises no DataReceived and cannot open a pseudo-terminal.
// A port COMn is the entry COMn in the port folder (environment variable WETTERSTATION_PORTS,
// by default the folder wetterstation-ports in the system's temp folder): a link to a
// pseudo-terminal that a device stand-in such as stubs/weather_station.py made. Only the members
// that the program calls are here; the line settings are kept but a pseudo-terminal ignores them.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : Component
    {
        #region Members
        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;
        private const short POLLIN = 1;
        private const int EINTR = 4;
        private const int TCIFLUSH = 0;

        private readonly object fd_lock = new object();
        private int fd = -1;
        private volatile bool is_open;
        private Thread reader;
        private readonly Queue<byte> received = new Queue<byte>();
        #endregion

        #region Constructor
        public SerialPort(IContainer p_container)
        {
            p_container.Add(this);
            ReadTimeout = -1;
            WriteTimeout = -1;
        }
        #endregion

        #region Properties
        internal static string PortFolder
        {
            get { return Environment.GetEnvironmentVariable("WETTERSTATION_PORTS") ?? Path.Combine(Path.GetTempPath(), "wetterstation-ports"); }
        }

        /// <summary>
        /// These settings start at null or 0, not at the defaults of System.IO.Ports.SerialPort
        /// such as COM1, 9600 baud and 8 data bits, and setting them checks no range here.
        /// </summary>
        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }
        public Handshake Handshake { get; set; }
        public byte ParityReplace { get; set; }
        public string NewLine { get; set; }
        public bool DiscardNull { get; set; }
        public Encoding Encoding { get; set; }
        public int ReadBufferSize { get; set; }
        public int WriteBufferSize { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }
        /// <summary>
        /// Ignored in this stub: ReadLoop raises DataReceived after every read, however few bytes
        /// arrived, while the real class waits until this many bytes are available.
        /// </summary>
        public int ReceivedBytesThreshold { get; set; }
        public bool IsOpen { get { return is_open; } }
        #endregion

        #region Events
        public event SerialDataReceivedEventHandler DataReceived;
#pragma warning disable 0067 // a pseudo-terminal has no line errors and no pins
        public event SerialErrorReceivedEventHandler ErrorReceived;
        public event SerialPinChangedEventHandler PinChanged;
#pragma warning restore 0067
        #endregion

        #region Methods
        public static string[] GetPortNames()
        {
            if (!Directory.Exists(PortFolder)) return new string[0];
            // A link whose pseudo-terminal is gone does not count.
            return Directory.GetFiles(PortFolder, "COM*").Where(File.Exists).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        public void Open()
        {
            if (is_open) throw new InvalidOperationException("The port is already open.");
            fd = open(Path.Combine(PortFolder, PortName ?? ""), O_RDWR | O_NOCTTY);
            if (fd < 0) throw new IOException("The port '" + PortName + "' does not exist.");
            // A port receives only while it is open: drop what the device sent before.
            tcflush(fd, TCIFLUSH);
            lock (received) received.Clear();
            is_open = true;
            reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start();
        }

        public void Close()
        {
            is_open = false;
            if (reader != null && reader != Thread.CurrentThread) reader.Join();
            CloseDescriptor();
        }

        /// <summary>
        /// Unlike the real Read, this stub does not check for a null buffer, a negative offset or
        /// count, or a range past the end of the buffer before it waits.
        /// </summary>
        public int Read(byte[] p_buffer, int p_offset, int p_count)
        {
            if (!is_open) throw new InvalidOperationException("The port is closed.");
            lock (received)
            {
                while (received.Count == 0)
                {
                    if (!Monitor.Wait(received, ReadTimeout)) throw new TimeoutException("No data arrived in time.");
                }
                int count = Math.Min(p_count, received.Count);
                for (int i = 0; i < count; i++) p_buffer[p_offset + i] = received.Dequeue();
                return count;
            }
        }

        /// <summary>
        /// WriteTimeout is ignored here, so the call blocks for as long as libc's write does, where
        /// the real class throws TimeoutException once the timeout passes.
        /// </summary>
        public void Write(byte[] p_buffer, int p_offset, int p_count)
        {
            if (!is_open) throw new InvalidOperationException("The port is closed.");
            byte[] data = new byte[p_count];
            Array.Copy(p_buffer, p_offset, data, 0, p_count);
            if (write(fd, data, (IntPtr)p_count).ToInt64() != p_count) throw new IOException("Writing to the port failed.");
        }

        protected override void Dispose(bool p_disposing)
        {
            if (p_disposing) Close();
            base.Dispose(p_disposing);
        }

        /// <summary>
        /// Waits for bytes on its own thread and raises DataReceived there; the far side closing
        /// the pseudo-terminal closes the port.
        /// </summary>
        private void ReadLoop()
        {
            byte[] buffer = new byte[4096];
            SerialDataReceivedEventArgs args = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { SerialData.Chars }, null);
            while (is_open)
            {
                PollFd poll_fd = new PollFd { fd = fd, events = POLLIN };
                int ready = poll(ref poll_fd, (UIntPtr)1, 100);
                if (!is_open) break;
                if (ready == 0 || (ready < 0 && Marshal.GetLastWin32Error() == EINTR)) continue;

                int count = (int)read(fd, buffer, (IntPtr)buffer.Length).ToInt64();
                if (count < 0 && Marshal.GetLastWin32Error() == EINTR) continue;
                if (count <= 0)
                {
                    is_open = false;
                    CloseDescriptor();
                    break;
                }

                lock (received)
                {
                    for (int i = 0; i < count; i++) received.Enqueue(buffer[i]);
                    Monitor.PulseAll(received);
                }
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null) handler(this, args);
            }
        }

        private void CloseDescriptor()
        {
            lock (fd_lock)
            {
                if (fd >= 0) close(fd);
                fd = -1;
            }
        }
        #endregion

        #region libc
        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string p_path, int p_flags);
        [DllImport("libc", SetLastError = true)]
        private static extern int close(int p_fd);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr read(int p_fd, byte[] p_buffer, IntPtr p_count);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr write(int p_fd, byte[] p_buffer, IntPtr p_count);
        [DllImport("libc", SetLastError = true)]
        private static extern int poll(ref PollFd p_fds, UIntPtr p_count, int p_timeout);
        [DllImport("libc", SetLastError = true)]
        private static extern int tcflush(int p_fd, int p_queue_selector);
        #endregion
    }
}
