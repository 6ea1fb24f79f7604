// Stand-in for WMI's System.Management on Mono: answers only "SELECT * FROM Win32_SerialPort", from this machine's serial ports.
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        /// <summary>
        /// One Win32_SerialPort object for each port that SerialPort.GetPortNames() finds: DeviceId is its name,
        /// Caption the name of its driver in sysfs, else the device that its name links to.
        /// </summary>
        public List<ManagementObject> Get()
        {
            // Any other query throws NotSupportedException here, unlike WMI, which runs any valid
            // WQL query.
            if (queryString != "SELECT * FROM Win32_SerialPort")
            {
                throw new NotSupportedException(queryString);
            }
            var ports = new List<ManagementObject>();
            foreach (string portName in SerialPort.GetPortNames())
            {
                string driver = LinkTarget("/sys/class/tty/" + Path.GetFileName(portName) + "/device/driver");
                string caption = driver != null ? Path.GetFileName(driver) : LinkTarget(portName) ?? "Serial Port";
                ports.Add(new ManagementObject(portName, caption));
            }
            return ports;
        }

        public void Dispose()
        {
        }

        [DllImport("libc")]
        private static extern int readlink(string path, byte[] buffer, int size);

        private static string LinkTarget(string path)
        {
            var buffer = new byte[4096];
            int length = readlink(path, buffer, buffer.Length);
            return length > 0 ? Encoding.UTF8.GetString(buffer, 0, length) : null;
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal ManagementObject(string deviceId, string caption)
        {
            properties["DeviceId"] = deviceId;
            properties["Caption"] = caption;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
