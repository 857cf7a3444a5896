// Stand-in for System.Management (WMI) on net10.0, where WMI does not exist. It holds only what
// SerialHandler.GetComPort calls and answers its "Win32_PnPEntity ... Manufacturer='...'" query
// from the serial devices that Linux lists under <sysfs>/class/tty/*/device: an entry whose USB
// device (the device folder or one of its two parents) has a manufacturer file with that text is
// returned with Name "USB Serial Port (<tty name>)". The sysfs root is /sys unless SYSFS_PATH is set.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementScope
    {
    }

    public class SelectQuery
    {
        public SelectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; }
    }

    public class ManagementObject
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
            internal set { properties[propertyName] = value; }
        }
    }

    public class ManagementObjectSearcher
    {
        readonly SelectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, SelectQuery query)
        {
            this.query = query;
        }

        public List<ManagementObject> Get()
        {
            List<ManagementObject> found = new List<ManagementObject>();
            Match condition = Regex.Match(query.QueryString, @"Manufacturer\s*=\s*'([^']*)'", RegexOptions.IgnoreCase);
            string ttyFolder = Path.Combine(Environment.GetEnvironmentVariable("SYSFS_PATH") ?? "/sys", "class", "tty");
            if (!Directory.Exists(ttyFolder))
            {
                return found;
            }
            foreach (string tty in Directory.GetDirectories(ttyFolder))
            {
                string manufacturer = GetManufacturer(Path.Combine(tty, "device"));
                if (manufacturer != null && (!condition.Success || manufacturer == condition.Groups[1].Value))
                {
                    ManagementObject entry = new ManagementObject();
                    entry["Name"] = "USB Serial Port (" + Path.GetFileName(tty) + ")";
                    entry["Manufacturer"] = manufacturer;
                    found.Add(entry);
                }
            }
            return found;
        }

        static string GetManufacturer(string device)
        {
            if (!Directory.Exists(device))
            {
                return null;
            }
            DirectoryInfo folder = new DirectoryInfo(device);
            FileSystemInfo target = folder.ResolveLinkTarget(true);
            if (target != null)
            {
                folder = new DirectoryInfo(target.FullName);
            }
            for (int level = 0; level < 3 && folder != null; level++)
            {
                string file = Path.Combine(folder.FullName, "manufacturer");
                if (File.Exists(file))
                {
                    return File.ReadAllText(file).Trim();
                }
                folder = folder.Parent;
            }
            return null;
        }
    }
}
