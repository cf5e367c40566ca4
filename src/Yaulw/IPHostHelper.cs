using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Yaulw.Net
{
    public static class IPHostHelper
    {
        /// <summary>
        /// The url that answers the caller's external IP address as text
        /// </summary>
        public static string WHAT_IS_MY_IP_AUTOMATION_URL = "";

        /// <summary>
        /// True when a network connection is available
        /// </summary>
        public static bool HasConnection()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// True when a TCP connection to ip:port succeeds within a second
        /// </summary>
        public static bool IsPortOpen(IPAddress ip, int port)
        {
            using (TcpClient client = new TcpClient())
            {
                try
                {
                    return client.ConnectAsync(ip, port).Wait(TimeSpan.FromSeconds(1)) && client.Connected;
                }
                catch (AggregateException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The first IPv4 address of this machine that isn't the loopback, else IPAddress.None
        /// </summary>
        public static IPAddress GetFirstLocalIPAddress()
        {
            IPAddress localIP = NetworkInterface.GetAllNetworkInterfaces()
                .Where(ni => ni.OperationalStatus == OperationalStatus.Up)
                .SelectMany(ni => ni.GetIPProperties().UnicastAddresses)
                .Select(ua => ua.Address)
                .FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ip));
            return localIP ?? IPAddress.None;
        }

        /// <summary>
        /// The address that WHAT_IS_MY_IP_AUTOMATION_URL answers, else IPAddress.None
        /// </summary>
        public static IPAddress GetExternalIP()
        {
            IPAddress externalIP;
            if (IPAddress.TryParse(WCHelper.ScreenScrapeFromURL(WHAT_IS_MY_IP_AUTOMATION_URL).Trim(), out externalIP))
                return externalIP;
            return IPAddress.None;
        }

        /// <summary>
        /// True when DNS resolves the host (to an IPv4 address, if bIPv4Only)
        /// </summary>
        public static bool CanResolveHost(string host, bool bIPv4Only)
        {
            try
            {
                return Dns.GetHostAddresses(host).Any(ip => !bIPv4Only || ip.AddressFamily == AddressFamily.InterNetwork);
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// True for an IPv4 address other than Any and None (and the loopback, if bRejectLoopback)
        /// </summary>
        public static bool IsValidIPv4Address(IPAddress ip, bool bRejectLoopback)
        {
            return ip.AddressFamily == AddressFamily.InterNetwork &&
                !ip.Equals(IPAddress.Any) && !ip.Equals(IPAddress.None) &&
                !(bRejectLoopback && IPAddress.IsLoopback(ip));
        }
    }
}
