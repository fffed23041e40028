/*
 * Receives queue and session event calls through the _ISKQueueEvents interface and forwards each
 * one to the delegate field with the matching name, so a caller handles only the events it
 * assigns. Every method first checks its own delegate for null, and when none is set the call
 * returns without effect, dropping that event. All delegate fields and m_dwCookie are public and
 * start as null and zero from the internal constructor. Each event has one field, so assigning it
 * replaces the earlier handler unless a combined multicast delegate is stored.
 */
namespace CyneNor {
    
    
    /// <summary>
    /// ClassInterfaceType.None exposes the class to COM only through the interfaces it implements,
    /// and FHidden marks the type as hidden in type library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ISKQueueEvents_SinkHelper : _ISKQueueEvents {
        
        /// <summary>
        /// Called by RxBlock; like every delegate field below, a null value means the matching
        /// event is ignored rather than raising an error.
        /// </summary>
        public _ISKQueueEvents_RxBlockEventHandler m_RxBlockDelegate;
        
        public _ISKQueueEvents_TxBlockEventHandler m_TxBlockDelegate;
        
        public _ISKQueueEvents_SessionTimeoutEventHandler m_SessionTimeoutDelegate;
        
        public _ISKQueueEvents_ModemStatusEventHandler m_ModemStatusDelegate;
        
        public _ISKQueueEvents_HangupEventHandler m_HangupDelegate;
        
        public _ISKQueueEvents_EndOfCommunicationEventHandler m_EndOfCommunicationDelegate;
        
        public _ISKQueueEvents_TAPILineClosedEventHandler m_TAPILineClosedDelegate;
        
        public _ISKQueueEvents_SessionClosedEventHandler m_SessionClosedDelegate;
        
        public _ISKQueueEvents_QueueItemClosedEventHandler m_QueueItemClosedDelegate;
        
        public _ISKQueueEvents_QueueItemChangedEventHandler m_QueueItemChangedDelegate;
        
        public _ISKQueueEvents_UndefinedErrorEventHandler m_UndefinedErrorDelegate;
        
        public _ISKQueueEvents_StatusMessageEventHandler m_StatusMessageDelegate;
        
        public _ISKQueueEvents_UpdatePercentCompleteEventHandler m_UpdatePercentCompleteDelegate;
        
        public _ISKQueueEvents_SessionStatusMessageEventHandler m_SessionStatusMessageDelegate;
        
        /// <summary>
        /// Kept alongside the delegates; within this class it is only set to zero in the
        /// constructor and never read.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The byte count is passed through unchanged with no range check, so zero or negative
        /// values reach the handler as given.
        /// </summary>
        public void RxBlock(int NumberOfBytes) {
            // Without this check, an event with no handler would throw a NullReferenceException
            // back into the caller that raised it.
            if ((this.m_RxBlockDelegate != null)) {
                this.m_RxBlockDelegate(NumberOfBytes);
            }
        }
        
        public void TxBlock(int NumberOfBytes) {
            if ((this.m_TxBlockDelegate != null)) {
                this.m_TxBlockDelegate(NumberOfBytes);
            }
        }
        
        public void SessionTimeout() {
            if ((this.m_SessionTimeoutDelegate != null)) {
                this.m_SessionTimeoutDelegate();
            }
        }
        
        /// <summary>
        /// The number and text are forwarded together, so the handler receives both exactly as
        /// supplied, including a null string.
        /// </summary>
        public void ModemStatus(int StatusNumber, string StatusString) {
            if ((this.m_ModemStatusDelegate != null)) {
                this.m_ModemStatusDelegate(StatusNumber, StatusString);
            }
        }
        
        public void Hangup(int StatusNumber, string StatusString) {
            if ((this.m_HangupDelegate != null)) {
                this.m_HangupDelegate(StatusNumber, StatusString);
            }
        }
        
        /// <summary>
        /// The enum value is forwarded as given, with no check that it is a defined member of
        /// EnumStatus.
        /// </summary>
        public void EndOfCommunication(EnumStatus eEnumStatus) {
            if ((this.m_EndOfCommunicationDelegate != null)) {
                this.m_EndOfCommunicationDelegate(eEnumStatus);
            }
        }
        
        public void TAPILineClosed() {
            if ((this.m_TAPILineClosedDelegate != null)) {
                this.m_TAPILineClosedDelegate();
            }
        }
        
        public void SessionClosed() {
            if ((this.m_SessionClosedDelegate != null)) {
                this.m_SessionClosedDelegate();
            }
        }
        
        /// <summary>
        /// Forwards the single panel byte, so the handler sees values from 0 to 255.
        /// </summary>
        public void QueueItemClosed(byte bPanelID) {
            if ((this.m_QueueItemClosedDelegate != null)) {
                this.m_QueueItemClosedDelegate(bPanelID);
            }
        }
        
        /// <summary>
        /// Hands the received SKQueueItem to the handler as is, with no null check on the item
        /// itself.
        /// </summary>
        public void QueueItemChanged(SKQueueItem aSKQueueItem) {
            if ((this.m_QueueItemChangedDelegate != null)) {
                this.m_QueueItemChangedDelegate(aSKQueueItem);
            }
        }
        
        public void UndefinedError(int WindowsErrorNumber) {
            if ((this.m_UndefinedErrorDelegate != null)) {
                this.m_UndefinedErrorDelegate(WindowsErrorNumber);
            }
        }
        
        public void StatusMessage(string StatusMsg) {
            if ((this.m_StatusMessageDelegate != null)) {
                this.m_StatusMessageDelegate(StatusMsg);
            }
        }
        
        /// <summary>
        /// The percentage is not clamped, so values outside 0 to 100 reach the handler unchanged.
        /// </summary>
        public void UpdatePercentComplete(double dPercentComplete) {
            if ((this.m_UpdatePercentCompleteDelegate != null)) {
                this.m_UpdatePercentCompleteDelegate(dPercentComplete);
            }
        }
        
        public void SessionStatusMessage(string StatusMsg) {
            if ((this.m_SessionStatusMessageDelegate != null)) {
                this.m_SessionStatusMessageDelegate(StatusMsg);
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can create the helper; these assignments match
        /// the default field values and leave every event unhandled until set.
        /// </summary>
        internal _ISKQueueEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_RxBlockDelegate = null;
            this.m_TxBlockDelegate = null;
            this.m_SessionTimeoutDelegate = null;
            this.m_ModemStatusDelegate = null;
            this.m_HangupDelegate = null;
            this.m_EndOfCommunicationDelegate = null;
            this.m_TAPILineClosedDelegate = null;
            this.m_SessionClosedDelegate = null;
            this.m_QueueItemClosedDelegate = null;
            this.m_QueueItemChangedDelegate = null;
            this.m_UndefinedErrorDelegate = null;
            this.m_StatusMessageDelegate = null;
            this.m_UpdatePercentCompleteDelegate = null;
            this.m_SessionStatusMessageDelegate = null;
        }
    }
}
