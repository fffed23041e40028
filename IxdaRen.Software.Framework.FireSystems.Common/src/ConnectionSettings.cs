/*
 * Holds the parameters for a device link over COM or USB as independent settable properties; the
 * constructor seeds serial-line defaults, and nothing checks later values for range or
 * consistency.
 */
using IxdaRen.Software.Framework.Common;
using IxdaRen.Software.Framework.FireSystems.Common.Events;

namespace IxdaRen.Software.Framework.FireSystems.Common
{
    public class ConnectionSettings
	{
		#region Constructors

		/// <summary>
		/// Default constructor builds default settings.
		/// </summary>
		public ConnectionSettings()
		{
			ConnectionType = ConnectionTypes.COM;
			COMPort = 2;
			BaudRate = 19200;
			DataBits = 8;
			Parity = ParityTypes.None;
			StopBits = StopBitsTypes.One;
			FlowControl = 2;
			DialingProperties = 0;
			Rings = 2;
		}

		#endregion

		#region Enumerations

		/// <summary>
		/// Types of connections for the device interface.
		/// </summary>
		public enum ConnectionTypes
		{
			/// <summary>
			/// Explicit values keep each connection type's number fixed even if members are
			/// reordered or added.
			/// </summary>
			COM = 2,
			USB = 4
		};

		/// <summary>
		/// Has a single named member, so the constructor's One is the only defined choice.
		/// </summary>
		public enum StopBitsTypes
		{
			One = 1
		};

		public enum ParityTypes
		{
			None = 0
		};

		#endregion

		#region Properties

		public ConnectionTypes ConnectionType { get; set; }

		public uint COMPort { get; set; }

		public uint BaudRate { get; set; }

		public uint DataBits { get; set; }

		public StopBitsTypes StopBits { get; set; }

		public ParityTypes Parity { get; set; }

		public uint FlowControl { get; set; }

		public uint DialingProperties { get; set; }

		public uint Rings { get; set; }

		#endregion
	}
}
