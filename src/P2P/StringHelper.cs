/*
 * Finds this machine's IPv4 address for display. It walks the network interfaces in the order the
 * system lists them and returns the first IPv4 unicast address of one that is up and not loopback.
 * When no interface qualifies, it returns a marker string from the resource table instead of an
 * address.
 */
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace P2P;
internal static class StringHelper
{
    internal static class Network
    {
        /// <summary>
        /// 本机IP：第一个已启用、非回环网卡的IPv4地址；没有时返回不存在的IP标记
        /// </summary>
        public static string GetLocalIp()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    // An interface that has only IPv6 addresses gives null here and is skipped, so
                    // the search goes on to the next interface.
                    UnicastIPAddressInformation a = ni.GetIPProperties().UnicastAddresses.FirstOrDefault(u => u.Address.AddressFamily == AddressFamily.InterNetwork);
                    if (a != null)
                    {
                        return a.Address.ToString();
                    }
                }
            }
            return ResourceStrings.Get(368);
        }
    }
}
