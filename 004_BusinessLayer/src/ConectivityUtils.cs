/*
 * Offers four separate ways to judge whether the machine is online, each returning a bool: an HTTP
 * request that must open without error, the WinINet connected-state call, an ICMP ping, and a scan
 * of local network adapters. The methods share no state and can be called in any order. The HTTP
 * and ping checks log any exception through LogHelper and return false instead of throwing.
 */
using Entities;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace BusinessLayer
{
    public class ConectivityUtils
    {
        /// <summary>
        /// P/Invoke binding to WinINet's InternetGetConnectedState; the second argument is reserved
        /// and is passed as 0.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool GetConnectedState(out int description, int reservedValue);

        public static bool CheckConnectivity()
        {
            try
            {
                // Any response whose stream opens counts as connected. DNS failures, timeouts and
                // HTTP error statuses surface as exceptions and fall into the catch, which returns
                // false.
                using (var client = new WebClient())
                using (client.OpenRead("http://clients3.google.com/generate_204"))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                new LogHelper(e);
                return false;
            }
        }

        public static bool IsInternetAvailable()
        {
            // The connection-flags output is discarded, so only the call's boolean result matters.
            return GetConnectedState(out _, 0);
        }

        public static bool MakePing()
        {
            try
            {
                Ping myPing = new Ping();
                // A reply with a non-success status such as TimedOut returns false normally.
                // Exceptions, for example when the host name cannot be resolved, are caught below.
                PingReply reply = myPing.Send("www.google.com");
                return reply.Status == IPStatus.Success;
            }
            catch (Exception e)
            {
                new LogHelper(e);
                Console.WriteLine(e.Message);
                return false;
            }
        }

        public static bool IsNetworkAvailable()
        {
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                var nicType = nic.NetworkInterfaceType;
                string nicName = nic.Name, nicDescription = nic.Description;

                // Adapters are skipped if they are loopback, have "virtual" anywhere in their name
                // or description (case-insensitive), or are not Up. The first adapter that passes
                // every test gives true.
                if (nicType == NetworkInterfaceType.Loopback ||
                    nicName.ToLower().Contains("virtual") ||
                    nicDescription.ToLower().Contains("virtual") ||
                    nic.OperationalStatus != OperationalStatus.Up)
                    continue;
                return true;
            }
            return false;
        }
    }
}
