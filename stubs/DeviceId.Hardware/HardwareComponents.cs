// Stand-in for DeviceId's hardware components (in DeviceId 6 they live in Windows-only packages that are not served):
// builder extensions on the served DeviceId core that read this machine's own values.
using System.IO;
using System.Linq;
using DeviceId.Components;

namespace DeviceId
{
    public static class HardwareDeviceIdBuilderExtensions
    {
        public static DeviceIdBuilder AddSystemUUID(this DeviceIdBuilder builder)
        {
            return builder.AddComponent("SystemUUID", new DeviceIdComponent(() => FirstFile("/sys/class/dmi/id/product_uuid", "/etc/machine-id")));
        }

        public static DeviceIdBuilder AddMotherboardSerialNumber(this DeviceIdBuilder builder)
        {
            return builder.AddComponent("MotherboardSerialNumber", new DeviceIdComponent(() => FirstFile("/sys/class/dmi/id/board_serial", "/sys/class/dmi/id/board_name")));
        }

        /// <summary>
        /// The processor's identity: vendor, family, model and stepping from /proc/cpuinfo.
        /// </summary>
        public static DeviceIdBuilder AddProcessorId(this DeviceIdBuilder builder)
        {
            return builder.AddComponent("ProcessorId", new DeviceIdComponent(() => File.Exists("/proc/cpuinfo")
                ? string.Join(";", File.ReadLines("/proc/cpuinfo").TakeWhile(line => line.Trim().Length > 0)
                    .Where(line => new[] { "vendor_id", "cpu family", "model", "stepping" }.Contains(line.Split(':')[0].Trim())))
                : null));
        }

        private static string FirstFile(params string[] paths)
        {
            foreach (string path in paths)
            {
                try
                {
                    return File.ReadAllText(path).Trim();
                }
                catch (IOException)
                {
                }
                catch (System.UnauthorizedAccessException)
                {
                }
            }
            return null;
        }
    }
}
