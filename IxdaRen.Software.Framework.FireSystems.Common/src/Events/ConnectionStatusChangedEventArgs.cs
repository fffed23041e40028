using System;

namespace IxdaRen.Software.Framework.FireSystems.Common.Events
{
    /// <summary>Event Arguments for a connection status change.</summary>
    public class ConnectionStatusChangedEventArgs: EventArgs
    {
        /// <summary>
        /// Creates a new instance of the <see cref="ConnectionStatusChangedEventArgs"/> object.
        /// </summary>
        /// <param name="isConnected">Indicates whether the connection is connected or not.</param>
        /// <param name="message">The status message.</param>
        public ConnectionStatusChangedEventArgs(bool isConnected, string message)
        {
            // The values are fixed at construction and exposed read-only, so every handler of one
            // event sees the same status.
            this.isConnected = isConnected;
            this.message = message;
        }

        private bool isConnected;
        /// <summary>
        /// The constructor always overwrites this initializer, so Message is exactly what the
        /// sender passed, null included.
        /// </summary>
        private string message = string.Empty;

        /// <summary>
        /// Gets a value indicating whether the connection is connected.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return isConnected;
            }
        }

        /// <summary>
        /// Gets the status message of the connection.
        /// </summary>
        public string Message
        {
            get
            {
                return message;
            }
        }


    }
}
