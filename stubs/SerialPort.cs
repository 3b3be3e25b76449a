// Device stand-in for System.IO.Ports.SerialPort, compiled into the program in place of the
// framework's: Mono's SerialPort raises no DataReceived on Linux and cannot open a
// pseudo-terminal. This one opens the named device node for reading, and a reader thread raises
// DataReceived when bytes arrive. A pseudo-terminal pair from socat can stand for the scanner.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : Component
    {
        private FileStream stream;
        private Thread reader;
        private volatile bool reading;
        private readonly StringBuilder received = new StringBuilder();

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public string PortName { get; set; }

        /// <summary>
        /// Held only: a pseudo-terminal has no line speed.
        /// </summary>
        public int BaudRate { get; set; } = 9600;

        public bool IsOpen => stream != null;

        public event SerialDataReceivedEventHandler DataReceived;

        /// <summary>
        /// The device nodes a scanner can be on here, pseudo-terminals included.
        /// </summary>
        public static string[] GetPortNames()
        {
            IEnumerable<string> ports = new[] { "ttyS*", "ttyUSB*", "ttyACM*" }.SelectMany(pattern => Directory.GetFiles("/dev", pattern));
            if (Directory.Exists("/dev/pts"))
                ports = ports.Concat(Directory.GetFiles("/dev/pts").Where(path => Path.GetFileName(path).All(char.IsDigit)));
            return ports.OrderBy(path => path, StringComparer.Ordinal).ToArray();
        }

        public void Open()
        {
            stream = new FileStream(PortName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            reading = true;
            reader = new Thread(ReadLoop) { IsBackground = true };
            reader.Start();
        }

        public void Close()
        {
            if (stream == null)
                return;
            reading = false;
            reader.Join();
            stream.Dispose();
            stream = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        public string ReadExisting()
        {
            lock (received)
            {
                string text = received.ToString();
                received.Clear();
                return text;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        private const short POLLIN = 1;

        [DllImport("libc", SetLastError = true)]
        private static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);

        /// <summary>
        /// Waits for bytes in short polls, so that Close can end the thread between them.
        /// </summary>
        private void ReadLoop()
        {
            var fds = new[] { new PollFd { fd = (int)stream.SafeFileHandle.DangerousGetHandle(), events = POLLIN } };
            byte[] buffer = new byte[4096];
            while (reading)
            {
                if (poll(fds, 1, 100) <= 0)
                    continue;
                // Without data the device has hung up, as an unplugged scanner does.
                int count = (fds[0].revents & POLLIN) == 0 ? 0 : stream.Read(buffer, 0, buffer.Length);
                if (count <= 0)
                    break;
                lock (received)
                    received.Append(Encoding.ASCII.GetString(buffer, 0, count));
                var args = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);
                DataReceived?.Invoke(this, args);
            }
        }
    }
}
