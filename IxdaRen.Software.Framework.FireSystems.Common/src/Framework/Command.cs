using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace IxdaRen.Software.Framework.Common
{
    /// <summary>
    /// Network commands run against the machine the framework runs on.
    /// </summary>
    public static class Command
    {
        private const int PingTimeoutMilliseconds = 1000;

        /// <summary>
        /// Pings a host name or address once. Returns the address that answered, or null when
        /// nothing answered or the name could not be resolved.
        /// </summary>
        public static IPAddress Ping(string hostOrAddress)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = ping.Send(hostOrAddress, PingTimeoutMilliseconds);
                    return reply.Status == IPStatus.Success ? reply.Address : null;
                }
            }
            catch (Exception e)
            {
                Logger.Write("Ping " + hostOrAddress + ": " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Clears the NetBIOS name cache where the system keeps one (Windows).
        /// </summary>
        public static void ClearNetBiosCache()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                Run("nbtstat", "-R");
            }
        }

        /// <summary>
        /// Removes an entry from the address translation (ARP) table, or every entry when address
        /// is null.
        /// </summary>
        public static void ClearAddressTranslationTable(string address)
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                Run("arp", "-d " + (address ?? "*"));
            }
            else
            {
                Run("ip", address == null ? "neigh flush all" : "neigh flush to " + address);
            }
        }

        /// <summary>
        /// Runs a system command and waits for it; a command the system lacks, or one that fails,
        /// is logged and is no error.
        /// </summary>
        private static void Run(string fileName, string arguments)
        {
            try
            {
                ProcessStartInfo start = new ProcessStartInfo(fileName, arguments);
                start.UseShellExecute = false;
                start.CreateNoWindow = true;
                start.RedirectStandardOutput = true;
                start.RedirectStandardError = true;
                using (Process process = Process.Start(start))
                {
                    process.StandardOutput.ReadToEnd();
                    process.StandardError.ReadToEnd();
                    process.WaitForExit();
                }
            }
            catch (Exception e)
            {
                Logger.Write(fileName + " " + arguments + ": " + e.Message);
            }
        }
    }
}
