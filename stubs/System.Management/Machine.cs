// Part of the WMI stand-in (see Management.cs): the instances of each Win32 class, read from
// this Linux machine.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace System.Management
{
    static class Machine
    {
        internal static List<ManagementObject> Instances(string className)
        {
            switch (className.ToLowerInvariant())
            {
                case "win32_operatingsystem": return One(OperatingSystem());
                case "win32_computersystem": return One(ComputerSystem());
                // Only one instance is returned, built from cpu0, whereas Windows' WMI gives one
                // Win32_Processor instance for each processor socket.
                case "win32_processor": return One(Processor());
                case "win32_bios": return One(new ManagementObject().Set("Caption", Read("/sys/class/dmi/id/bios_vendor")).Set("Version", Read("/sys/class/dmi/id/bios_version")));
                case "win32_timezone": return One(new ManagementObject().Set("Caption", TimeZoneInfo.Local.DisplayName));
                case "win32_networkconnection": return NetworkConnections();
                case "win32_videocontroller": return VideoControllers();
                case "win32_service": return Services();
                // An unknown class throws ArgumentException here, whereas System.Management throws
                // ManagementException with the InvalidClass error code.
                default: throw new ArgumentException("Invalid class " + className);
            }
        }

        static List<ManagementObject> One(ManagementObject instance)
        {
            return new List<ManagementObject> { instance };
        }

        static string Read(string path)
        {
            try { string text = File.ReadAllText(path).Trim(); return text.Length == 0 ? null : text; }
            catch (Exception) { return null; }
        }

        /// <summary>The value of "key = value" or "key: value" lines such as those of /etc/os-release and /proc.</summary>
        static string Field(string path, string key, char separator)
        {
            try
            {
                foreach (string line in File.ReadLines(path))
                {
                    int at = line.IndexOf(separator);
                    if (at > 0 && line.Substring(0, at).Trim() == key) { return line.Substring(at + 1).Trim().Trim('"'); }
                }
            }
            catch (Exception) { }
            return null;
        }

        static ManagementObject OperatingSystem()
        {
            return new ManagementObject()
                .Set("Caption", Field("/etc/os-release", "PRETTY_NAME", '='))
                .Set("Version", Read("/proc/sys/kernel/osrelease"))
                .Set("Manufacturer", Field("/etc/os-release", "NAME", '='))
                .Set("CSName", Environment.MachineName)
                .Set("WindowsDirectory", Environment.GetEnvironmentVariable("WINDIR"))
                .Set("SerialNumber", Read("/etc/machine-id"));
        }

        static ManagementObject ComputerSystem()
        {
            string memory = Field("/proc/meminfo", "MemTotal", ':');
            string domain = Read("/proc/sys/kernel/domainname");
            return new ManagementObject()
                .Set("Manufacturer", Read("/sys/class/dmi/id/sys_vendor"))
                .Set("Model", Read("/sys/class/dmi/id/product_name"))
                .Set("SystemType", RuntimeInformation.OSArchitecture + "-based PC")
                .Set("TotalPhysicalMemory", memory == null ? (object)null : ulong.Parse(memory.Split(' ')[0]) * 1024)
                .Set("Domain", domain == "(none)" ? null : domain)
                .Set("UserName", Environment.UserName);
        }

        static ManagementObject Processor()
        {
            const string cpu = "/sys/devices/system/cpu/cpu0/";
            string maxKHz = Read(cpu + "cpufreq/cpuinfo_max_freq");
            string mhz = Field("/proc/cpuinfo", "cpu MHz", ':') ?? Read(cpu + "acpi_cppc/nominal_freq");
            // Windows' WMI gives both figures as numbers, 0 where the machine tells none.
            uint speed = maxKHz != null ? (uint)(long.Parse(maxKHz) / 1000) : mhz != null ? (uint)double.Parse(mhz, Globalization.CultureInfo.InvariantCulture) : 0;
            uint l2 = 0;
            foreach (string index in Directory.Exists(cpu + "cache") ? Directory.GetDirectories(cpu + "cache", "index*") : new string[0])
            {
                string size = Read(Path.Combine(index, "size"));
                if (Read(Path.Combine(index, "level")) == "2" && size != null) { l2 = uint.Parse(size.TrimEnd('K')); }
            }
            return new ManagementObject()
                .Set("Manufacturer", Field("/proc/cpuinfo", "vendor_id", ':') ?? Field("/proc/cpuinfo", "CPU implementer", ':'))
                .Set("Caption", Field("/proc/cpuinfo", "model name", ':') ?? Field("/proc/cpuinfo", "Hardware", ':'))
                .Set("MaxClockSpeed", speed)
                .Set("L2CacheSize", l2);
        }

        /// <summary>Network shares mounted on this machine, as Windows lists connected network drives.</summary>
        static List<ManagementObject> NetworkConnections()
        {
            string[] shares = { "nfs", "nfs4", "cifs", "smb3", "smbfs", "fuse.sshfs" };
            return File.ReadLines("/proc/mounts").Select(l => l.Split(' ')).Where(f => f.Length > 2 && shares.Contains(f[2]))
                .Select(f => new ManagementObject().Set("Name", f[0])).ToList();
        }

        /// <summary>The display controllers (PCI class 03) of this machine.</summary>
        static List<ManagementObject> VideoControllers()
        {
            var list = new List<ManagementObject>();
            const string pci = "/sys/bus/pci/devices";
            foreach (string device in Directory.Exists(pci) ? Directory.GetDirectories(pci) : new string[0])
            {
                string cls = Read(Path.Combine(device, "class"));
                if (cls == null || !cls.StartsWith("0x03")) { continue; }
                string vendor = Read(Path.Combine(device, "vendor")).Substring(2).ToUpperInvariant();
                string id = Read(Path.Combine(device, "device")).Substring(2).ToUpperInvariant();
                string driver = Field(Path.Combine(device, "uevent"), "DRIVER", '=');
                list.Add(new ManagementObject()
                    .Set("Name", driver)
                    .Set("VideoProcessor", null)
                    .Set("VideoModeDescription", null)
                    .Set("AdapterRAM", null)
                    .Set("PNPDeviceID", "PCI\\VEN_" + vendor + "&DEV_" + id)
                    .Set("Status", Read(Path.Combine(device, "enable")) == "1" ? "OK" : null));
            }
            return list;
        }

        /// <summary>The machine's service units (systemd), with their descriptions as captions.</summary>
        static List<ManagementObject> Services()
        {
            var names = new SortedDictionary<string, string>();
            foreach (string dir in new[] { "/lib/systemd/system", "/usr/lib/systemd/system", "/etc/systemd/system" })
            {
                if (!Directory.Exists(dir)) { continue; }
                foreach (string unit in Directory.GetFiles(dir, "*.service"))
                {
                    string name = Path.GetFileNameWithoutExtension(unit);
                    if (!name.EndsWith("@")) { names[name] = Field(unit, "Description", '=') ?? name; }
                }
            }
            return names.Select(n => new ManagementObject().Set("Name", n.Key).Set("Caption", n.Value)).ToList();
        }
    }
}
