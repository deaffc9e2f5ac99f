// Stand-in for WMI (System.Management), which Mono does not implement. It answers the two WMI
// classes that DrariNor and IU ask for from this machine: Win32_OperatingSystem (from
// /etc/os-release and the process's bitness) and Win32_NetworkAdapterConfiguration (one instance
// per network interface). Any other class or query gives an empty collection.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>
    /// A ManagementObject here only holds a fixed dictionary of values, so Dispose has nothing to
    /// release, unlike the real class, which frees the WMI object it wraps.
    /// </summary>
    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> _properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        public object this[string propertyName]
        {
            get { return GetPropertyValue(propertyName); }
        }

        public object GetPropertyValue(string propertyName)
        {
            object value;
            if (!_properties.TryGetValue(propertyName, out value))
                throw new ManagementException("Not found");
            return value;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(IEnumerable<ManagementObject> objects)
        {
            _objects = objects.ToList();
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The instances of a WMI class, read from this machine.
        /// </summary>
        internal static ManagementObjectCollection OfClass(string className)
        {
            // A class other than these two gives an empty collection here, while real WMI throws a
            // ManagementException when instances of an unknown class are enumerated.
            switch (className.Trim())
            {
                case "Win32_OperatingSystem":
                    return new ManagementObjectCollection(new[] { OperatingSystem() });
                case "Win32_NetworkAdapterConfiguration":
                    return new ManagementObjectCollection(NetworkInterface.GetAllNetworkInterfaces().Select(Adapter));
                default:
                    return new ManagementObjectCollection(new ManagementObject[0]);
            }
        }

        private static ManagementObject OperatingSystem()
        {
            return new ManagementObject(new Dictionary<string, object>
            {
                { "Caption", OsName() },
                { "ServicePackMajorVersion", (ushort)0 },
                { "OSArchitecture", Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit" },
            });
        }

        private static string OsName()
        {
            const string release = "/etc/os-release";
            if (File.Exists(release))
            {
                foreach (string line in File.ReadAllLines(release))
                {
                    Match m = Regex.Match(line, "^PRETTY_NAME=\"?([^\"]*)\"?$");
                    if (m.Success) return m.Groups[1].Value;
                }
            }
            return Environment.OSVersion.VersionString;
        }

        private static ManagementObject Adapter(NetworkInterface nic)
        {
            byte[] mac = nic.GetPhysicalAddress().GetAddressBytes();
            bool hasAddress = nic.GetIPProperties().UnicastAddresses.Any(a =>
                a.Address.AddressFamily == AddressFamily.InterNetwork || a.Address.AddressFamily == AddressFamily.InterNetworkV6);
            // IPEnabled is worked out here from the interface being up, having an IP address, not
            // being loopback and having a 6-byte MAC, whereas WMI reports whether TCP/IP is bound
            // and enabled on the adapter.
            bool enabled = nic.OperationalStatus == OperationalStatus.Up && hasAddress
                           && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && mac.Length == 6;
            return new ManagementObject(new Dictionary<string, object>
            {
                { "IPEnabled", enabled },
                { "MacAddress", mac.Length == 0 ? null : string.Join(":", mac.Select(b => b.ToString("X2"))) },
            });
        }
    }

    public class ManagementClass : IDisposable
    {
        private readonly string _path;

        public ManagementClass(string path)
        {
            _path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            return ManagementObjectCollection.OfClass(_path);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string _query;

        public ManagementObjectSearcher(string query)
        {
            _query = query;
        }

        /// <summary>
        /// Only "SELECT * FROM class" queries are understood; anything else finds nothing.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            // Real WMI also accepts WQL with WHERE clauses and property lists, which find nothing
            // here.
            Match m = Regex.Match(_query, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            return m.Success ? ManagementObjectCollection.OfClass(m.Groups[1].Value) : new ManagementObjectCollection(new ManagementObject[0]);
        }

        public void Dispose()
        {
        }
    }
}
