/*
 * Lets .NET code subscribe delegates to the COM queue event source wrapped by the object passed to
 * the constructor, through a COM connection point. Each add, for any of the fourteen event kinds,
 * finds the connection point through Init if it is not held yet, advises a new sink helper holding
 * just that delegate, and keeps the sink with its cookie in one shared list. Each remove finds the
 * first sink holding an equal delegate of the same kind, drops it from the list and unadvises its
 * cookie. When that was the last sink of any kind, the connection point is released and both
 * fields are cleared, so the next add starts over. All adds and removes lock on this object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace CyneNor
{
    internal sealed partial class _ISKQueueEvents_EventProvider : _ISKQueueEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept from construction for the object's whole life. Init asks it for the connection
        /// point whenever an add finds none held, including after an earlier release.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// One sink helper per successful add, sinks of every event kind mixed together in the
        /// order they were added. It is null before the first add and again after the last sink is
        /// removed, and every remove tests for that first.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null until the first add and again after the last removal, and the add methods treat
        /// null as the signal to call Init. Every sink in the list was advised on this connection
        /// point, so their cookies mean something only to it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Each add method calls this under the lock when no connection point is held. It asks the
        /// container for the connection point with the interface id built from the bytes below,
        /// then starts a new empty list. If the lookup throws, neither field is assigned, and the
        /// exception leaves the add after its finally releases the lock.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point = null;
            Guid guid = new Guid(new byte[] { 0x63, 0x61, 0xF5, 0x66, 0x91, 110, 0x85, 0x47, 0x94, 0x11, 0x20, 0x48, 0xCF, 0x63, 0x75, 0xC6 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes handler to RxBlock by giving it a sink helper of its own and advising that
        /// sink separately. Three adds of any kinds therefore give three advisements and three list
        /// entries. Adding the same handler twice creates two sinks, and each needs its own remove.
        /// </summary>
        public void add_RxBlock(_ISKQueueEvents_RxBlockEventHandler handler)
        {
            // Every add and remove locks this same object. The lookup in Init, the Advise and the
            // list change therefore run as one step against other subscribers.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISKQueueEvents_SinkHelper element = new _ISKQueueEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise runs before the element goes into the list, so if it throws, the list is
                // left unchanged and no cookie is recorded.
                this.m_ConnectionPoint.Advise(element, out pdwCookie);
                // Remove later passes this cookie to Unadvise, and the sink in the list is the
                // only place it is kept.
                element.m_dwCookie = pdwCookie;
                // Only this one delegate field is set. That is how remove_RxBlock tells RxBlock
                // sinks apart from sinks of other kinds in the shared list.
                element.m_RxBlockDelegate = handler;
                this.m_aEventSinkHelpers.Add(element);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Scans the shared list for the first sink whose RxBlock delegate equals handler. Delegate
        /// equality compares target and method, so a new delegate for the same method on the same
        /// object also matches. Nothing happens when the list is null or no sink matches.
        /// </summary>
        public void remove_RxBlock(_ISKQueueEvents_RxBlockEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null means no add has run since construction, or since the last sink was
                // removed.
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is read before RemoveAt and not adjusted. The loop leaves by break
                    // right after the removal, so the stale value never indexes the list.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISKQueueEvents_SinkHelper aEventSinkHelper = (_ISKQueueEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Sinks of other event kinds have this field null, and the first test
                        // skips them.
                        if (aEventSinkHelper.m_RxBlockDelegate != null && aEventSinkHelper.m_RxBlockDelegate == handler)
                        {
                            // The entry leaves the list before Unadvise runs, so it is gone from
                            // the list even if Unadvise throws.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // The count is the size before removal and covers sinks of every event
                            // kind, so 1 means this was the last sink of any kind. For example,
                            // two adds give count 2 on the first remove (no release) and count 1
                            // on the second (release).
                            if (count <= 1)
                            {
                                // Drops this wrapper's reference to the connection point. The
                                // container is kept, so a later add can look the point up again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // With both fields null, the next add of any kind runs Init and
                                // gets a new list and connection point. Until then, every remove
                                // does nothing.
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_RxBlock, with the TxBlock field set. For example, after one RxBlock
        /// add and one TxBlock add, the list holds two sinks and the connection point has issued
        /// two cookies.
        /// </summary>
        public void add_TxBlock(_ISKQueueEvents_TxBlockEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISKQueueEvents_SinkHelper element = new _ISKQueueEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(element, out pdwCookie);
                element.m_dwCookie = pdwCookie;
                element.m_TxBlockDelegate = handler;
                this.m_aEventSinkHelpers.Add(element);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors remove_RxBlock for TxBlock sinks. Continuing the example of one RxBlock and one
        /// TxBlock sink, this sees count 2, removes the TxBlock sink, and keeps the connection
        /// point because the RxBlock sink still uses it.
        /// </summary>
        public void remove_TxBlock(_ISKQueueEvents_TxBlockEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISKQueueEvents_SinkHelper aEventSinkHelper = (_ISKQueueEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_TxBlockDelegate != null && aEventSinkHelper.m_TxBlockDelegate == handler)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // The count includes sinks of all kinds. A TxBlock removal therefore
                            // releases the connection point whenever its sink is the only one
                            // left, whatever kinds were added and removed before.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If this is the first add after the last removal, Init runs here. The new sink is then
        /// advised on a newly found connection point, not on the released one.
        /// </summary>
        public void add_SessionTimeout(_ISKQueueEvents_SessionTimeoutEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISKQueueEvents_SinkHelper element = new _ISKQueueEvents_SinkHelper();
                int pdwCookie = 0;
                // Another thread calling add or remove waits on the lock until this method ends.
                // By then the cookie and list entry below are in place.
                this.m_ConnectionPoint.Advise(element, out pdwCookie);
                element.m_dwCookie = pdwCookie;
                element.m_SessionTimeoutDelegate = handler;
                this.m_aEventSinkHelpers.Add(element);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one sink. With the same handler added twice for SessionTimeout, the
        /// first remove drops the earlier entry and the second drops the later one.
        /// </summary>
        public void remove_SessionTimeout(_ISKQueueEvents_SessionTimeoutEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISKQueueEvents_SinkHelper aEventSinkHelper = (_ISKQueueEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_SessionTimeoutDelegate != null && aEventSinkHelper.m_SessionTimeoutDelegate == handler)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Example: with a single SessionTimeout sink and nothing else, count
                            // is 1. After Unadvise, the connection point is released and the list
                            // is set to null.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like the other adds. A method already subscribed to another event kind still gets
        /// a separate sink here, since each sink carries one delegate.
        /// </summary>
        public void add_ModemStatus(_ISKQueueEvents_ModemStatusEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISKQueueEvents_SinkHelper element = new _ISKQueueEvents_SinkHelper();
                int pdwCookie = 0;
                // The out cookie starts at 0 and is overwritten by Advise.
                this.m_ConnectionPoint.Advise(element, out pdwCookie);
                element.m_dwCookie = pdwCookie;
                element.m_ModemStatusDelegate = handler;
                this.m_aEventSinkHelpers.Add(element);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only sinks whose ModemStatus field is set can match. A remove here never touches sinks
        /// added through another event's add.
        /// </summary>
        public void remove_ModemStatus(_ISKQueueEvents_ModemStatusEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISKQueueEvents_SinkHelper aEventSinkHelper = (_ISKQueueEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_ModemStatusDelegate != null && aEventSinkHelper.m_ModemStatusDelegate == handler)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // With three sinks of mixed kinds, count is 3 here. The connection
                            // point stays, and the other two sinks remain advised.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to Hangup. If Init's lookup throws, the exception leaves this method after
        /// the lock is released, and no sink is created.
        /// </summary>
        public void add_Hangup(_ISKQueueEvents_HangupEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISKQueueEvents_SinkHelper element = new _ISKQueueEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(element, out pdwCookie);
                element.m_dwCookie = pdwCookie;
                element.m_HangupDelegate = handler;
                this.m_aEventSinkHelpers.Add(element);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Scans in list order from index 0. Among several sinks holding an equal Hangup delegate,
        /// the earliest added one is removed.
        /// </summary>
        public void remove_Hangup(_ISKQueueEvents_HangupEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISKQueueEvents_SinkHelper aEventSinkHelper = (_ISKQueueEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_HangupDelegate != null && aEventSinkHelper.m_HangupDelegate == handler)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                // After this release, a remove of any kind finds the list null and
                                // returns without calling into COM.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Each call makes one Advise on the connection point. The source therefore holds one
        /// EndOfCommunication sink for every add not yet removed.
        /// </summary>
        public void add_EndOfCommunication(_ISKQueueEvents_EndOfCommunicationEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISKQueueEvents_SinkHelper element = new _ISKQueueEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(element, out pdwCookie);
                element.m_dwCookie = pdwCookie;
                element.m_EndOfCommunicationDelegate = handler;
                this.m_aEventSinkHelpers.Add(element);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Returns quietly if handler was never added. The loop runs to count without a match, and
        /// nothing is unadvised.
        /// </summary>
        public void remove_EndOfCommunication(_ISKQueueEvents_EndOfCommunicationEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISKQueueEvents_SinkHelper aEventSinkHelper = (_ISKQueueEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_EndOfCommunicationDelegate != null && aEventSinkHelper.m_EndOfCommunicationDelegate == handler)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise gets the cookie stored on this sink at its add, which is
                            // the one the connection point issued for it.
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to TAPILineClosed in the same way. The finally releases the lock even if Init
        /// or Advise throws.
        /// </summary>
        public void add_TAPILineClosed(_ISKQueueEvents_TAPILineClosedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISKQueueEvents_SinkHelper element = new _ISKQueueEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(element, out pdwCookie);
                element.m_dwCookie = pdwCookie;
                element.m_TAPILineClosedDelegate = handler;
                this.m_aEventSinkHelpers.Add(element);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Calling with null removes nothing. The stored field is tested for null before the
        /// comparison, so even a sink added with a null handler is skipped.
        /// </summary>
        public void remove_TAPILineClosed(_ISKQueueEvents_TAPILineClosedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISKQueueEvents_SinkHelper aEventSinkHelper = (_ISKQueueEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_TAPILineClosedDelegate != null && aEventSinkHelper.m_TAPILineClosedDelegate == handler)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to SessionClosed. The new sink goes at the end of the list, after all sinks
        /// of every kind added before it.
        /// </summary>
        public void add_SessionClosed(_ISKQueueEvents_SessionClosedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISKQueueEvents_SinkHelper element = new _ISKQueueEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(element, out pdwCookie);
                element.m_dwCookie = pdwCookie;
                element.m_SessionClosedDelegate = handler;
                this.m_aEventSinkHelpers.Add(element);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose SessionClosed delegate equals handler. A multicast handler
        /// matches only a stored delegate with the same invocation list.
        /// </summary>
        public void remove_SessionClosed(_ISKQueueEvents_SessionClosedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISKQueueEvents_SinkHelper aEventSinkHelper = (_ISKQueueEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_SessionClosedDelegate != null && aEventSinkHelper.m_SessionClosedDelegate == handler)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                // The release happens while the lock is still held, so no add can
                                // call Advise on the connection point being released.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to QueueItemClosed. Init is skipped while a connection point is held, so all
        /// live sinks share one connection point.
        /// </summary>
        public void add_QueueItemClosed(_ISKQueueEvents_QueueItemClosedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISKQueueEvents_SinkHelper element = new _ISKQueueEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(element, out pdwCookie);
                element.m_dwCookie = pdwCookie;
                element.m_QueueItemClosedDelegate = handler;
                // The element is added only after Advise returned, so every entry in the list
                // holds a cookie from the current connection point.
                this.m_aEventSinkHelpers.Add(element);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Example: with sinks [RxBlock, QueueItemClosed, Hangup], a handler equal to the
        /// QueueItemClosed delegate is found at i = 1, which leaves [RxBlock, Hangup].
        /// </summary>
        public void remove_QueueItemClosed(_ISKQueueEvents_QueueItemClosedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISKQueueEvents_SinkHelper aEventSinkHelper = (_ISKQueueEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_QueueItemClosedDelegate != null && aEventSinkHelper.m_QueueItemClosedDelegate == handler)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // In that example count is 3, so the connection point is kept for the
                            // two remaining sinks.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to QueueItemChanged. A method subscribed both here and to QueueItemClosed
        /// gets two independent sinks and two cookies.
        /// </summary>
        public void add_QueueItemChanged(_ISKQueueEvents_QueueItemChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISKQueueEvents_SinkHelper element = new _ISKQueueEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(element, out pdwCookie);
                element.m_dwCookie = pdwCookie;
                element.m_QueueItemChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(element);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first QueueItemChanged sink holding an equal delegate, then unadvises its
        /// cookie.
        /// </summary>
        public void remove_QueueItemChanged(_ISKQueueEvents_QueueItemChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISKQueueEvents_SinkHelper aEventSinkHelper = (_ISKQueueEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_QueueItemChangedDelegate != null && aEventSinkHelper.m_QueueItemChangedDelegate == handler)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Release depends only on this being the last sink of all kinds,
                            // whichever event kind it belongs to.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to UndefinedError. Because the connection point is found on first use, the
        /// first add of any kind does the lookup, not the constructor.
        /// </summary>
        public void add_UndefinedError(_ISKQueueEvents_UndefinedErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISKQueueEvents_SinkHelper element = new _ISKQueueEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(element, out pdwCookie);
                element.m_dwCookie = pdwCookie;
                element.m_UndefinedErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(element);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one UndefinedError sink. If several kinds use the same handler method, only the
        /// UndefinedError sink is affected.
        /// </summary>
        public void remove_UndefinedError(_ISKQueueEvents_UndefinedErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISKQueueEvents_SinkHelper aEventSinkHelper = (_ISKQueueEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_UndefinedErrorDelegate != null && aEventSinkHelper.m_UndefinedErrorDelegate == handler)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                // Adding again after this release works: the next add sees the
                                // null connection point and calls Init.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to StatusMessage with a new sink each time. The lock is this object, so other
        /// code locking on the provider also blocks subscription changes.
        /// </summary>
        public void add_StatusMessage(_ISKQueueEvents_StatusMessageEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISKQueueEvents_SinkHelper element = new _ISKQueueEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(element, out pdwCookie);
                element.m_dwCookie = pdwCookie;
                element.m_StatusMessageDelegate = handler;
                this.m_aEventSinkHelpers.Add(element);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first matching StatusMessage sink, if the list exists.
        /// </summary>
        public void remove_StatusMessage(_ISKQueueEvents_StatusMessageEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISKQueueEvents_SinkHelper aEventSinkHelper = (_ISKQueueEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_StatusMessageDelegate != null && aEventSinkHelper.m_StatusMessageDelegate == handler)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // The list becomes null rather than empty, which is what the null
                                // check at the top of each remove relies on.
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to UpdatePercentComplete. Like every add, it needs the container from the
        /// constructor, because Init asks that container for the connection point.
        /// </summary>
        public void add_UpdatePercentComplete(_ISKQueueEvents_UpdatePercentCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISKQueueEvents_SinkHelper element = new _ISKQueueEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(element, out pdwCookie);
                element.m_dwCookie = pdwCookie;
                element.m_UpdatePercentCompleteDelegate = handler;
                this.m_aEventSinkHelpers.Add(element);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one UpdatePercentComplete sink equal to handler. Sinks of other kinds and later
        /// duplicates stay advised.
        /// </summary>
        public void remove_UpdatePercentComplete(_ISKQueueEvents_UpdatePercentCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISKQueueEvents_SinkHelper aEventSinkHelper = (_ISKQueueEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_UpdatePercentCompleteDelegate != null && aEventSinkHelper.m_UpdatePercentCompleteDelegate == handler)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // Example: one UpdatePercentComplete sink plus one StatusMessage sink
                            // gives count 2 here, so only this sink is unadvised.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to SessionStatusMessage, creating and advising a sink of its own even if an
        /// equal handler is already subscribed.
        /// </summary>
        public void add_SessionStatusMessage(_ISKQueueEvents_SessionStatusMessageEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISKQueueEvents_SinkHelper element = new _ISKQueueEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(element, out pdwCookie);
                element.m_dwCookie = pdwCookie;
                element.m_SessionStatusMessageDelegate = handler;
                this.m_aEventSinkHelpers.Add(element);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the earliest SessionStatusMessage sink equal to handler and unadvises it. When
        /// it was the only sink left, the connection point is released as well.
        /// </summary>
        public void remove_SessionStatusMessage(_ISKQueueEvents_SessionStatusMessageEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISKQueueEvents_SinkHelper aEventSinkHelper = (_ISKQueueEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_SessionStatusMessageDelegate != null && aEventSinkHelper.m_SessionStatusMessageDelegate == handler)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // After this, the next add of any kind runs Init again.
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if RCWObj is not a connection point container. No
        /// connection point is looked up here; that waits for the first add.
        /// </summary>
        public _ISKQueueEvents_EventProvider(object RCWObj)
        {
            // Stored for every later Init to use.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)RCWObj;
        }

        /// <summary>
        /// Runs Finalize on this object directly. GC.SuppressFinalize then stops the runtime from
        /// running the finalizer again when the object is collected.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
