using System;
using System.Runtime.InteropServices;

namespace CyneNor
{
    /// <summary>
    /// The queue: <c>new SKQueue()</c> creates the <see cref="SKQueueClass" /> coclass.
    /// </summary>
    [ComImport]
    [Guid("146FEB18-9643-4E66-B04E-F8B51B06B8CA")]
    [CoClass(typeof(SKQueueClass))]
    public interface SKQueue : ISKQueue, _ISKQueueEvents_Event
    {
    }

    /// <summary>
    /// A queue item: <c>new SKQueueItem()</c> creates the <see cref="SKQueueItemClass" /> coclass.
    /// </summary>
    [ComImport]
    [Guid("B7821428-462B-4C91-B43B-7107C1742592")]
    [CoClass(typeof(SKQueueItemClass))]
    public interface SKQueueItem : ISKQueueItem, _ISKQueueItemEvents_Event
    {
    }

    /// <summary>
    /// The communications settings: <c>new SKCommunications()</c> creates the
    /// <see cref="SKCommunicationsClass" /> coclass.
    /// </summary>
    [ComImport]
    [Guid("72C90AE2-2F49-4EDC-A473-A7BEB398C9F8")]
    [CoClass(typeof(SKCommunicationsClass))]
    public interface SKCommunications : ISKCommunications, _ISKCommunicationsEvents_Event
    {
    }

    /// <summary>
    /// The queue's events as .NET events, one per <see cref="_ISKQueueEvents" /> method; the
    /// provider subscribes each handler at the queue's connection point.
    /// </summary>
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComEventInterface(typeof(_ISKQueueEvents), typeof(_ISKQueueEvents_EventProvider))]
    public interface _ISKQueueEvents_Event
    {
        event _ISKQueueEvents_RxBlockEventHandler RxBlock;
        event _ISKQueueEvents_TxBlockEventHandler TxBlock;
        event _ISKQueueEvents_SessionTimeoutEventHandler SessionTimeout;
        event _ISKQueueEvents_ModemStatusEventHandler ModemStatus;
        event _ISKQueueEvents_HangupEventHandler Hangup;
        event _ISKQueueEvents_EndOfCommunicationEventHandler EndOfCommunication;
        event _ISKQueueEvents_TAPILineClosedEventHandler TAPILineClosed;
        event _ISKQueueEvents_SessionClosedEventHandler SessionClosed;
        event _ISKQueueEvents_QueueItemClosedEventHandler QueueItemClosed;
        event _ISKQueueEvents_QueueItemChangedEventHandler QueueItemChanged;
        event _ISKQueueEvents_UndefinedErrorEventHandler UndefinedError;
        event _ISKQueueEvents_StatusMessageEventHandler StatusMessage;
        event _ISKQueueEvents_UpdatePercentCompleteEventHandler UpdatePercentComplete;
        event _ISKQueueEvents_SessionStatusMessageEventHandler SessionStatusMessage;
    }

    /// <summary>
    /// The event interface of a queue item; it declares no events.
    /// </summary>
    [ComImport]
    [Guid("072DF273-CC64-488C-9CAD-284A217DD5A2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ISKQueueItemEvents
    {
    }

    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComEventInterface(typeof(_ISKQueueItemEvents), typeof(_ISKQueueItemEvents_EventProvider))]
    public interface _ISKQueueItemEvents_Event
    {
    }

    /// <summary>
    /// The event interface of the communications object; it declares no events.
    /// </summary>
    [ComImport]
    [Guid("7A2B041B-D350-4030-94FC-5D7EB2A5E1F4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ISKCommunicationsEvents
    {
    }

    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComEventInterface(typeof(_ISKCommunicationsEvents), typeof(_ISKCommunicationsEvents_EventProvider))]
    public interface _ISKCommunicationsEvents_Event
    {
    }
}
