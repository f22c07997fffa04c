/*
 * Finds the machine's IPv4 address by walking the network adapters in the order the system reports
 * them. It returns the first usable unicast address as dotted text, or an empty string when no
 * adapter qualifies.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ClassLibraryCommon
{
    /// <summary>
    /// 本机网络信息。
    /// </summary>
    public class ClassRAS
    {
        /// <summary>
        /// 本机第一个在用的非回环 IPv4 地址；没有时为 ""。
        /// </summary>
        public static string GetLocalHostIPAddress()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Adapters that are down, and the loopback adapter, are skipped, so an address is
                // only taken from an interface that is up.
                if (adapter.OperationalStatus != OperationalStatus.Up || adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address.Address))
                    {
                        return address.Address.ToString();
                    }
                }
            }
            return "";
        }
    }
}
