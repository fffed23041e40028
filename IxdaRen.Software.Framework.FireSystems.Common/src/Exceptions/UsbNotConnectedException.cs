/*
 * Signals a missing USB connection with a fixed message; no other constructor exists.
 */
using System;

namespace IxdaRen.Software.Framework.FireSystems.Common.Exceptions
{
	public class UsbNotConnectedException : Exception
	{
		public UsbNotConnectedException()
			: base("The USB connection does not exist.")
		{
		}
	}
}
