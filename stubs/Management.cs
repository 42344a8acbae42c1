// Stand-in for System.Management (WMI), which Mono lacks: compiled in only off Windows.
// It answers Win32_ComputerSystem's TotalPhysicalMemory from this machine's /proc/meminfo.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }

    public class ManagementObject
    {
        private Dictionary<string, object> m_properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get
            {
                if (!m_properties.ContainsKey(propertyName))
                {
                    throw new ManagementException("Not found: " + propertyName);
                }
                return m_properties[propertyName];
            }
        }

        internal void Set(string propertyName, object value)
        {
            m_properties[propertyName] = value;
        }
    }

    public class ManagementObjectSearcher
    {
        private string m_query;

        public ManagementObjectSearcher(string queryString)
        {
            m_query = queryString;
        }

        /// <summary>
        /// This returns an array, where the real Get gives a ManagementObjectCollection; only a
        /// select * query on Win32_ComputerSystem is answered here and any other throws, while WMI
        /// answers other classes.
        /// </summary>
        public ManagementObject[] Get()
        {
            Match select = Regex.Match(m_query, @"^\s*select\s+\*\s+from\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!select.Success || !select.Groups[1].Value.Equals("Win32_ComputerSystem", StringComparison.OrdinalIgnoreCase))
            {
                throw new ManagementException("Invalid query: " + m_query);
            }

            // MemTotal is given in kB
            Match memTotal = Regex.Match(File.ReadAllText("/proc/meminfo"), @"MemTotal:\s+(\d+) kB");
            ManagementObject computer = new ManagementObject();
            computer.Set("TotalPhysicalMemory", ulong.Parse(memTotal.Groups[1].Value) * 1024);
            return new ManagementObject[] { computer };
        }
    }
}
