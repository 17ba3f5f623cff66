// A small working replacement of the helper library the program was written against: machine identity.
using System.Globalization;
using System.Net.NetworkInformation;

namespace Voice2Phone.Library.Helpers
{
    public static class NetworkHelper
    {
        /// <summary>The hardware address of the first network adapter that has one, as a number (0 when none).</summary>
        public static long MacAddr
        {
            get
            {
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        continue;
                    byte[] bytes = adapter.GetPhysicalAddress().GetAddressBytes();
                    if (bytes.Length != 6)
                        continue;
                    long value = 0;
                    foreach (byte b in bytes)
                        value = (value << 8) | b;
                    if (value != 0)
                        return value;
                }
                return 0;
            }
        }

        /// <summary>A stable identifier of this machine: its hardware address in hexadecimal.</summary>
        public static string MachineId
        {
            get { return MacAddr.ToString("X12", CultureInfo.InvariantCulture); }
        }
    }
}
