using System;
using System.Net.NetworkInformation;

namespace IxdaRen.Software.Framework.Common
{
    /// <summary>
    /// Conversions between a panel's identifiers.
    /// </summary>
    public static class SKConvert
    {
        /// <summary>
        /// The panel's MAC address: its decimal serial number as a 48-bit big-endian number, so
        /// serial "123456" (0x1E240) gives 00-00-00-01-E2-40.
        /// </summary>
        public static PhysicalAddress ToPhysicalAddress(string serialNumber)
        {
            long serial = Convert.ToInt64(serialNumber);
            byte[] address = new byte[6];
            for (int i = 5; i >= 0; i--, serial >>= 8)
            {
                address[i] = (byte)serial;
            }
            return new PhysicalAddress(address);
        }
    }
}
