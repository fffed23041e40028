using System;
using IxdaRen.Software.Framework.Common;
using IxdaRen.Software.Framework.FireSystems.Common.Events;

namespace IxdaRen.Software.Framework.FireSystems.Common
{
	/// <summary>
	/// The contract exposes no status property, so callers follow link state only through
	/// ConnectionStatusChanged.
	/// </summary>
	public interface IConnection
	{
		#region Methods

		/// <summary>
		/// Update the connection settings.
		/// </summary>
		/// <param name="cs">Connection settings.</param>
		void UpdateSettings(ConnectionSettings cs);

		#endregion

		#region Events

		/// <summary>
		/// Event raised when connection status changes.
		/// </summary>
		event EventHandler<ConnectionStatusChangedEventArgs> ConnectionStatusChanged;

		#endregion
	}
}
