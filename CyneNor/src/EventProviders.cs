/*
 * Tears down the COM event subscriptions of the three event providers. Each provider's Finalize
 * hands one shared Release routine three things: its connection point, its list of sink helpers,
 * and a way to read a helper's cookie. Release changes the provider's fields through ref, so
 * afterwards the provider holds neither a connection point nor a sink list. The queue provider
 * also implements the queue's .NET event interface by forwarding each event's add and remove to
 * its own add_ and remove_ methods.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace CyneNor
{
    /// <summary>
    /// Shared by the providers so the unadvise-and-release steps are written once, with the
    /// provider's fields passed in by reference.
    /// </summary>
    internal static class EventProviders
    {
        /// <summary>
        /// Under the provider's lock: unadvises every sink by its cookie, forgets the sinks and
        /// releases the connection point, so the next subscription starts again. Failures are
        /// ignored, as a finalizer must not throw.
        /// </summary>
        internal static void Release(object provider, ref IConnectionPoint connectionPoint, ref ArrayList sinks, Func<object, int> cookie)
        {
            // The provider object itself is the lock, so this teardown cannot interleave with
            // other code that locks on the same provider.
            System.Threading.Monitor.Enter(provider);
            try
            {
                // A null connection point means nothing was subscribed or Release already ran, so
                // a second call does nothing.
                if (connectionPoint != null)
                {
                    // Each sink was advised separately, so each is unadvised by its own cookie,
                    // read through the delegate that casts the element to the provider's sink
                    // helper type.
                    foreach (object sink in sinks)
                    {
                        connectionPoint.Unadvise(cookie(sink));
                    }
                    // Both assignments go through ref, so they clear the provider's own fields and
                    // not local copies.
                    sinks = null;
                    IConnectionPoint point = connectionPoint;
                    // The field is cleared before the object is released, so the provider keeps no
                    // reference to the released runtime callable wrapper.
                    connectionPoint = null;
                    Marshal.ReleaseComObject(point);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Exit sits in finally, so the lock is given back whether the steps above finished
                // or threw.
                System.Threading.Monitor.Exit(provider);
            }
        }
    }

    internal sealed partial class _ISKQueueEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink and releases the connection point; Dispose calls it.
        /// </summary>
        public void Finalize()
        {
            // Passes this provider's connection point and sink list fields by reference, with a
            // cookie reader for the queue's sink helper type.
            EventProviders.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, sink => ((_ISKQueueEvents_SinkHelper)sink).m_dwCookie);
        }

        /// <summary>
        /// Each explicit event forwards to the provider's add_ or remove_ method of the same name,
        /// so subscribing through the interface equals calling those methods; the other thirteen
        /// events follow the same pattern.
        /// </summary>
        event _ISKQueueEvents_RxBlockEventHandler _ISKQueueEvents_Event.RxBlock
        {
            add { add_RxBlock(value); }
            remove { remove_RxBlock(value); }
        }

        event _ISKQueueEvents_TxBlockEventHandler _ISKQueueEvents_Event.TxBlock
        {
            add { add_TxBlock(value); }
            remove { remove_TxBlock(value); }
        }

        event _ISKQueueEvents_SessionTimeoutEventHandler _ISKQueueEvents_Event.SessionTimeout
        {
            add { add_SessionTimeout(value); }
            remove { remove_SessionTimeout(value); }
        }

        event _ISKQueueEvents_ModemStatusEventHandler _ISKQueueEvents_Event.ModemStatus
        {
            add { add_ModemStatus(value); }
            remove { remove_ModemStatus(value); }
        }

        event _ISKQueueEvents_HangupEventHandler _ISKQueueEvents_Event.Hangup
        {
            add { add_Hangup(value); }
            remove { remove_Hangup(value); }
        }

        event _ISKQueueEvents_EndOfCommunicationEventHandler _ISKQueueEvents_Event.EndOfCommunication
        {
            add { add_EndOfCommunication(value); }
            remove { remove_EndOfCommunication(value); }
        }

        event _ISKQueueEvents_TAPILineClosedEventHandler _ISKQueueEvents_Event.TAPILineClosed
        {
            add { add_TAPILineClosed(value); }
            remove { remove_TAPILineClosed(value); }
        }

        event _ISKQueueEvents_SessionClosedEventHandler _ISKQueueEvents_Event.SessionClosed
        {
            add { add_SessionClosed(value); }
            remove { remove_SessionClosed(value); }
        }

        event _ISKQueueEvents_QueueItemClosedEventHandler _ISKQueueEvents_Event.QueueItemClosed
        {
            add { add_QueueItemClosed(value); }
            remove { remove_QueueItemClosed(value); }
        }

        event _ISKQueueEvents_QueueItemChangedEventHandler _ISKQueueEvents_Event.QueueItemChanged
        {
            add { add_QueueItemChanged(value); }
            remove { remove_QueueItemChanged(value); }
        }

        event _ISKQueueEvents_UndefinedErrorEventHandler _ISKQueueEvents_Event.UndefinedError
        {
            add { add_UndefinedError(value); }
            remove { remove_UndefinedError(value); }
        }

        event _ISKQueueEvents_StatusMessageEventHandler _ISKQueueEvents_Event.StatusMessage
        {
            add { add_StatusMessage(value); }
            remove { remove_StatusMessage(value); }
        }

        event _ISKQueueEvents_UpdatePercentCompleteEventHandler _ISKQueueEvents_Event.UpdatePercentComplete
        {
            add { add_UpdatePercentComplete(value); }
            remove { remove_UpdatePercentComplete(value); }
        }

        event _ISKQueueEvents_SessionStatusMessageEventHandler _ISKQueueEvents_Event.SessionStatusMessage
        {
            add { add_SessionStatusMessage(value); }
            remove { remove_SessionStatusMessage(value); }
        }
    }

    internal sealed partial class _ISKQueueItemEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink and releases the connection point; Dispose calls it.
        /// </summary>
        public void Finalize()
        {
            // Same teardown as the queue provider; the lambda reads cookies as the queue item's
            // sink helper type, so every element of the list must be one.
            EventProviders.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, sink => ((_ISKQueueItemEvents_SinkHelper)sink).m_dwCookie);
        }
    }

    internal sealed partial class _ISKCommunicationsEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink and releases the connection point; Dispose calls it.
        /// </summary>
        public void Finalize()
        {
            // Same teardown, with cookies read from the communications object's sink helper type.
            EventProviders.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, sink => ((_ISKCommunicationsEvents_SinkHelper)sink).m_dwCookie);
        }
    }
}
