/*
 * Wraps a CyneNor SKQueue and SKCommunicationsClass as an IConnection. Queue status messages
 * update a connected flag and are passed on as ConnectionStatusChanged. Fractional progress is
 * scaled to a whole percentage and raised as UpdateProgress. When any queue item closes, the
 * connection disconnects from the panel. The constructor attaches all three queue handlers before
 * calling StartQueue, so messages raised once the queue runs have a handler.
 */
using System;
using IxdaRen.Software.Framework.FireSystems.Common.Events;
using CyneNor;

namespace IxdaRen.Software.Framework.FireSystems.Common.Connections
{
    public class SKCOConnection : IConnection
    {
        
        #region Constructors
        /// <summary>
        /// Hooks the queue's status, progress and item-closed events, then starts the queue.
        /// </summary>
        public SKCOConnection(ConnectionSettings cs)
        {
            skq.SessionStatusMessage += new _ISKQueueEvents_SessionStatusMessageEventHandler(SKQueue_SessionStatusMessage);
            skq.UpdatePercentComplete += new _ISKQueueEvents_UpdatePercentCompleteEventHandler(SKQueue_UpdatePercentComplete);
            skq.QueueItemClosed += new _ISKQueueEvents_QueueItemClosedEventHandler(skq_QueueItemClosed);
            skq.StartQueue();
        }
        #endregion

        #region Fields
        private CyneNor.SKCommunicationsClass skc = new CyneNor.SKCommunicationsClass();
        private SKQueue skq = new CyneNor.SKQueue();
        private bool isConnected = false;
        #endregion

        #region Properties
        public bool IsConnected
        {
            get { return this.isConnected; }
        }
        #endregion

        #region Private Methods
        private void SKQueue_SessionStatusMessage(string statusMessage)
        {
            // Only these four messages change isConnected. Any other message keeps the previous
            // value, but it is still forwarded below together with that value.
            switch (statusMessage)
            {
                case "CTS On":
                case "Waiting on USB port":
                    this.isConnected = true;
                    break;
                case "No panel detected on USB port":
                case "CTS Off":
                    this.isConnected = false;
                    break;
            }

            this.FireConnectionStatusChanged(isConnected, statusMessage);
        }

        private void SKQueue_UpdatePercentComplete(double dPercentComplete)
        {
            try
            {                
                // The queue reports a fraction, so it is multiplied by 100. For example, 0.425
                // becomes 42.5, and Convert.ToInt32 rounds that to the even value 42. If the
                // conversion fails (for example on NaN) or a subscriber throws, the exception is
                // swallowed and the caller sees nothing.
                this.FireUpdateProgress(Convert.ToInt32(dPercentComplete * 100));
            }
            catch (Exception)
            { 
            }
        }
        #endregion        
        
        #region Public Methods
        public CyneNor.SKQueueItem AddNew()
        {
            return skq.AddNew();
        }

        public void UpdateSettings(ConnectionSettings cs)
        {
            // Subscribers are told the connection is down before the configuration dialog opens.
            this.FireConnectionStatusChanged(false, "Updating Active Connection Settings");
            skc.RunConfigDialog();            
        }
        #endregion

        #region Event Handlers
        private void skq_QueueItemClosed(byte bPanelID)
        {
            // Any item closing, whatever its panel ID, ends the panel session.
            skq.DisconnectFromPanel();
        }
        #endregion

        #region Events
        // Create a new delegate that matches the signature of the delegate type used for the event.
        public delegate void ConnectionStatusChangedHandler(object sender, ConnectionStatusChangedEventArgs e);
        public delegate void UpdateProgressHandler(object sender, UpdateProgressEventArgs e);

        //FireCONNECTION Status
        public event EventHandler<ConnectionStatusChangedEventArgs> ConnectionStatusChanged;
        private void FireConnectionStatusChanged(bool isConnected, string message)
        {
            // This null check means raising the event with no subscribers does nothing.
            if (ConnectionStatusChanged != null)
                ConnectionStatusChanged(this, new ConnectionStatusChangedEventArgs(isConnected, message));
        }
        
        //Progress.
        public event UpdateProgressHandler UpdateProgress;
        private void FireUpdateProgress(int percentComplete)
        {
            if (UpdateProgress != null)
                UpdateProgress(this, new UpdateProgressEventArgs(percentComplete));
        }
        #endregion
    }
}
