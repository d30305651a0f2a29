/*
 * Resolves this machine's own host name through DNS and returns the first IPv4 address in the
 * resolver's order, or an empty string when only IPv6 addresses or none come back; resolver errors
 * propagate as exceptions.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace ClassLibraryCommon
{
    /// <summary>
    /// 本机网络信息
    /// </summary>
    public class ClassRAS
    {
        /// <summary>
        /// 返回本机的第一个 IPv4 地址，没有时返回空字符串。
        /// </summary>
        public static string GetLocalHostIPAddress()
        {
            IPAddress[] addressList = Dns.GetHostAddresses(Dns.GetHostName());
            for (int i = 0; i < addressList.Length; i++)
            {
                if (addressList[i].AddressFamily == AddressFamily.InterNetwork)
                {
                    return addressList[i].ToString();
                }
            }
            return "";
        }
    }
}
