namespace CyneNor
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// An enum which represents a queue item's call type.
    /// </summary>
    public enum EnumCallType
    {
        /// <summary>
        /// The numeric values are those the engine uses, so they must not be renumbered.
        /// </summary>
        ONCE = 1,

        WAITFORCALL = 2,

        HOURLY = 3,

        DAILY = 4,

        WEEKDAYS = 5,

        WEEKLY = 6,

        MONTHLY = 7,

        YEARLY = 8
    }

    /// <summary>
    /// An enum which represents the queue item's status.
    /// </summary>
    public enum EnumStatus
    {
        /// <summary>
        /// The values are received from the engine through EndOfCommunication, so each number must
        /// stay the same; only COMPLETE denotes success, and every value from 4 upward is an end
        /// state other than success.
        /// </summary>
        WAITING = 1,

        PROCESSING = 2,

        COMPLETE = 3,

        SOME_ERROR = 4,

        USER_ABORTED = 5,

        TIMED_OUT = 6,

        PASSWORD_FAILED = 7,

        NO_CARRIER = 8,

        NO_DIALTONE = 9,

        MODEM_ERROR = 10,

        BUSY_SIGNAL = 11,

        NO_ANSWER = 12,

        NO_DETECTOR_STATUS = 13,

        UNKNOWN_MODEL = 14,

        MISMATCHED_MODEL = 15,

        FILE_ERROR = 16,

        NO_OPERATION = 17,

        PANEL_NOT_READY = 18,

        FAIL_N750_ACCOUNT_ALREADY_EXISTS = 19,

        FAIL_N750_IMPORTING_ACCOUNT = 20,

        FAIL_N750_ADDUSER_DUPLICATE_USER_ID = 21,

        FAIL_N750_ADDUSER_FAILED = 22,

        FAIL_N750_ADDUSER_DUPLICATE_CODE_ID = 23,

        FAIL_N750_ADDUSER_PROFILE_NOT_FOUND = 24,

        FAIL_N750_ADDUSER_CODE_IS_DURESS = 25,

        FAIL_N750_ADDUSER_ADD_TO_DB = 26
    }

    /// <summary>
    /// An enum which represents the transaction type.
    /// </summary>
    public enum EnumTransactionType
    {
        /// <summary>
        /// The numbering is shared with the engine, so new members must not reuse or shift existing
        /// values.
        /// </summary>
        TT_HOLD = 1,

        TT_UPLOAD = 2,

        TT_DOWNLOAD = 3,

        TT_EVENT_HISTORY = 4,

        TT_AUTO_UPLOAD = 5,

        TT_DETECTORSTATUS = 6,

        TT_GETTIME = 7,

        TT_SETTIME = 8,

        TT_REMOTE_DELETE_USER = 9,

        TT_REMOTE_ADD_USER = 10,

        TT_OS_UPDATE = 11,

        TT_VIRTUALTOUCHPAD = 12,

        TT_NETWORK_DEFINITION = 13,

        TT_UPLOAD_PANELID = 14,

        TT_DOWNLOAD_PANELID = 15,

        TT_EVENT_HISTORY_PANELID = 16,

        TT_DETECTORSTATUS_PANELID = 17,

        TT_NETWORK_DEFINITION_DOWNLOAD = 18
    }

    /// <summary>
    /// The <see cref="ISKCommunications" /> interface provides a method that runs the communications configuration dialog.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("72C90AE2-2F49-4EDC-A473-A7BEB398C9F8")]
    public interface ISKCommunications
    {
        /// <summary>
        /// The result is a one-byte signed value rather than a bool, so callers compare it as a
        /// number.
        /// </summary>
        sbyte RunConfigDialog();
    }

    /// <summary>
    /// <para>An interface for manipulating a single queue item.</para>
    /// <para>The <see cref="ISKQueueItem" /> interface provides the methods that exchange data streams of a single queue item.</para>
    /// </summary>
    [ComImport]
    [Guid("B7821428-462B-4C91-B43B-7107C1742592")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISKQueueItem
    {
        /// <summary>
        /// The slot order here is the vtable order of the COM interface and must not be changed.
        /// </summary>
        void GetUploadedData([MarshalAs(UnmanagedType.Interface)] out IStream ppData);
        void PutDownloadData([In][MarshalAs(UnmanagedType.Interface)] IStream pStreamDownload);
        void GetEmptyIStream([MarshalAs(UnmanagedType.Interface)] out IStream ppStream);
        void PutNetworkDefinitionData([In][MarshalAs(UnmanagedType.Interface)] IStream pStreamNetworkDefinitionData);
        /// <summary>
        /// The item's settings follow the methods, so the slots above keep their places.
        /// </summary>
        EnumTransactionType TransactionType { get; set; }
        EnumCallType CallType { get; set; }
        string AccountNumber { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        int ComputerCode { get; set; }
        string PhoneNumber { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        byte PanelID { get; set; }
        int SetClockOffset { get; set; }
        string FileName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        EnumStatus Status { get; set; }
    }

    /// <summary>
    /// The event interface raised by the queue during communication with a panel.
    /// </summary>
    [ComImport]
    [Guid("66F56163-6E91-4785-9411-2048CF6375C6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ISKQueueEvents
    {
        /// <summary>
        /// DispIds must match the engine's event dispatch numbering, because the sink receives
        /// calls by number through IDispatch rather than by method name; renumbering or reordering
        /// breaks delivery.
        /// </summary>
        [DispId(1)]
        [PreserveSig]
        void RxBlock([In] int NumberOfBytes);
        /// <summary>
        /// PreserveSig keeps these sink methods returning void, so no HRESULT is translated into an
        /// exception on the way back to the engine.
        /// </summary>
        [PreserveSig, DispId(2)]
        void TxBlock([In] int NumberOfBytes);
        [PreserveSig, DispId(3)]
        void SessionTimeout();
        [PreserveSig, DispId(4)]
        void ModemStatus(int StatusNumber, [MarshalAs(UnmanagedType.BStr)] string StatusString);
        [PreserveSig, DispId(5)]
        void Hangup([In] int StatusNumber, [MarshalAs(UnmanagedType.BStr)] string StatusString);
        [PreserveSig, DispId(6)]
        void EndOfCommunication([In] EnumStatus eEnumStatus);
        [PreserveSig, DispId(7)]
        void TAPILineClosed();
        [PreserveSig, DispId(8)]
        void SessionClosed();
        /// <summary>
        /// The panel identifier is a byte, so it is limited to the range 0 to 255.
        /// </summary>
        [PreserveSig, DispId(9)]
        void QueueItemClosed(byte bPanelID);
        /// <summary>
        /// The engine passes the changed item itself, so the handler reads the item's current state
        /// from that reference.
        /// </summary>
        [PreserveSig, DispId(10)]
        void QueueItemChanged([In][MarshalAs(UnmanagedType.Interface)] SKQueueItem aSKQueueItem);
        [PreserveSig, DispId(11)]
        void UndefinedError([In] int WindowsErrorNumber);
        [PreserveSig, DispId(12)]
        void StatusMessage([MarshalAs(UnmanagedType.BStr)] string StatusMsg);
        [PreserveSig, DispId(13)]
        void UpdatePercentComplete([In] double dPercentComplete);
        [PreserveSig, DispId(14)]
        void SessionStatusMessage([MarshalAs(UnmanagedType.BStr)] string StatusMsg);
    }

    /// <summary>
    /// <para>A component that allows a developer to manage the communication queue.</para>
    /// <para>The <see cref="ISKQueue" /> interface provides all of the methods necessary to access and manage the communication queue.</para>
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("146FEB18-9643-4E66-B04E-F8B51B06B8CA")]
    public interface ISKQueue
    {
        /// <summary>
        /// Methods on this IUnknown interface are bound by vtable slot, so their declaration order
        /// must match the COM definition; inserting or reordering members calls the wrong native
        /// method.
        /// </summary>
        void StartQueue();
        void StopQueue();
        void Remove([In] int Index);
        [return: MarshalAs(UnmanagedType.Interface)]
        SKQueueItem AddNew();
        void CancelCurrentTask();
        void DisconnectFromPanel();
        /// <summary>
        /// Unlike ISKQueueItem.GetEmptyIStream, this one takes the stream by ref, so the caller
        /// must pass a variable, which may hold null, and reads the returned stream from it.
        /// </summary>
        void GetEmptyIStream([MarshalAs(UnmanagedType.Interface)] ref IStream ppStream);
    }

    /// <summary>
    /// The <see cref="ISequentialStream" /> interface supports sequential access to streams, both for reading and for writing.
    /// </summary>
    [ComImport]
    [Guid("0C733A30-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISequentialStream
    {
        /// <summary>
        /// pv is the first byte of the caller's buffer, and cb is the number of bytes to read into
        /// it; pcbRead can be smaller than cb at the end of the stream.
        /// </summary>
        void RemoteRead(out byte pv, [In] uint cb, out uint pcbRead);
        /// <summary>
        /// cb bytes are taken starting at pv, so the buffer behind pv must hold at least cb bytes.
        /// </summary>
        void RemoteWrite([In] ref byte pv, [In] uint cb, out uint pcbWritten);
    }

    /// <summary>
    /// Encapsulates a bidirectional stream of data, and all required operations on that stream.
    /// </summary>
    [ComImport]
    [Guid("0000000C-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStream : ISequentialStream
    {
        /// <summary>
        /// IStream redeclares the inherited ISequentialStream members with new because a COM
        /// interop interface must list the inherited slots first, in order, to keep its vtable
        /// layout.
        /// </summary>
        new void RemoteRead(out byte pv, [In] uint cb, out uint pcbRead);
        new void RemoteWrite([In] ref byte pv, [In] uint cb, out uint pcbWritten);
        /// <summary>
        /// dwOrigin follows the standard STREAM_SEEK values: 0 is from the start, 1 is from the
        /// current position and 2 is from the end.
        /// </summary>
        void RemoteSeek([In] _LARGE_INTEGER dlibMove, [In] uint dwOrigin, out _ULARGE_INTEGER plibNewPosition);
        void SetSize([In] _ULARGE_INTEGER libNewSize);
        void RemoteCopyTo([In][MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] _ULARGE_INTEGER cb, out _ULARGE_INTEGER pcbRead, out _ULARGE_INTEGER pcbWritten);
        void Commit([In] uint grfCommitFlags);
        void Revert();
        void LockRegion([In] _ULARGE_INTEGER libOffset, [In] _ULARGE_INTEGER cb, [In] uint dwLockType);
        void UnlockRegion([In] _ULARGE_INTEGER libOffset, [In] _ULARGE_INTEGER cb, [In] uint dwLockType);
        void Stat(out tagSTATSTG pstatstg, [In] uint grfStatFlag);
        void Clone([MarshalAs(UnmanagedType.Interface)] out IStream ppstm);
    }

    /// <summary>
    /// The coclass which implements the <see cref="ISKCommunications" /> interface.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("CyneNor._ISKCommunicationsEvents\0\0")]
    [Guid("D98199CF-6CCC-405C-92E2-13867DF26DFF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SKCommunicationsClass : ISKCommunications, SKCommunications, _ISKCommunicationsEvents_Event
    {
        /// <summary>
        /// These extern members have no managed body; the runtime forwards each call to the COM
        /// object, so their signatures must match the interface exactly.
        /// </summary>
        public virtual extern sbyte RunConfigDialog();
    }

    /// <summary>
    /// The coclass which implements the <see cref="ISKQueueItem" /> interface.
    /// </summary>
    [ComImport]
    [Guid("4B6E35BF-99FD-4A2A-B226-0983567F5950")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("CyneNor._ISKQueueItemEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SKQueueItemClass : ISKQueueItem, SKQueueItem, _ISKQueueItemEvents_Event
    {
        public virtual extern void GetUploadedData([MarshalAs(UnmanagedType.Interface)] out IStream ppData);
        public virtual extern void PutDownloadData([In][MarshalAs(UnmanagedType.Interface)] IStream pStreamDownload);
        public virtual extern void GetEmptyIStream([MarshalAs(UnmanagedType.Interface)] out IStream ppStream);
        public virtual extern void PutNetworkDefinitionData([In][MarshalAs(UnmanagedType.Interface)] IStream pStreamNetworkDefinitionData);
        public virtual extern EnumTransactionType TransactionType { get; set; }
        public virtual extern EnumCallType CallType { get; set; }
        public virtual extern string AccountNumber { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        public virtual extern int ComputerCode { get; set; }
        public virtual extern string PhoneNumber { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        public virtual extern byte PanelID { get; set; }
        public virtual extern int SetClockOffset { get; set; }
        public virtual extern string FileName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        public virtual extern EnumStatus Status { get; set; }
    }

    /// <summary>
    /// The coclass which implements the <see cref="ISKQueue" /> interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("06641528-F307-4662-BF32-09913B7D5385")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    [ComSourceInterfaces("CyneNor._ISKQueueEvents\0\0")]
    public class SKQueueClass : ISKQueue, SKQueue, _ISKQueueEvents_Event
    {
        /// <summary>
        /// This method order mirrors ISKQueue and must stay in step with it.
        /// </summary>
        public virtual extern void StartQueue();
        public virtual extern void StopQueue();
        public virtual extern void Remove([In] int Index);
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SKQueueItem AddNew();
        public virtual extern void CancelCurrentTask();
        public virtual extern void DisconnectFromPanel();
        public virtual extern void GetEmptyIStream([MarshalAs(UnmanagedType.Interface)] ref IStream ppStream);
        public virtual extern event _ISKQueueEvents_RxBlockEventHandler RxBlock;
        public virtual extern event _ISKQueueEvents_TxBlockEventHandler TxBlock;
        public virtual extern event _ISKQueueEvents_SessionTimeoutEventHandler SessionTimeout;
        public virtual extern event _ISKQueueEvents_ModemStatusEventHandler ModemStatus;
        public virtual extern event _ISKQueueEvents_HangupEventHandler Hangup;
        public virtual extern event _ISKQueueEvents_EndOfCommunicationEventHandler EndOfCommunication;
        public virtual extern event _ISKQueueEvents_TAPILineClosedEventHandler TAPILineClosed;
        public virtual extern event _ISKQueueEvents_SessionClosedEventHandler SessionClosed;
        public virtual extern event _ISKQueueEvents_QueueItemClosedEventHandler QueueItemClosed;
        public virtual extern event _ISKQueueEvents_QueueItemChangedEventHandler QueueItemChanged;
        public virtual extern event _ISKQueueEvents_UndefinedErrorEventHandler UndefinedError;
        public virtual extern event _ISKQueueEvents_StatusMessageEventHandler StatusMessage;
        public virtual extern event _ISKQueueEvents_UpdatePercentCompleteEventHandler UpdatePercentComplete;
        public virtual extern event _ISKQueueEvents_SessionStatusMessageEventHandler SessionStatusMessage;
    }

    /// <summary>
    /// Represents a 64-bit file time split into two 32-bit halves.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct _FILETIME
    {
        /// <summary>
        /// The full 64-bit value is (dwHighDateTime &lt;&lt; 32) | dwLowDateTime; for example, a
        /// high part of 1 and a low part of 0 give 4294967296.
        /// </summary>
        public uint dwLowDateTime;
        public uint dwHighDateTime;
    }

    /// <summary>
    /// Event callbacks for the <see cref="SKQueue" /> object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISKQueueEvents_EndOfCommunicationEventHandler([In] EnumStatus eEnumStatus);

    /// <summary>
    /// Event callbacks for the <see cref="SKQueue" /> object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISKQueueEvents_HangupEventHandler([In] int StatusNumber, [MarshalAs(UnmanagedType.BStr)] string StatusString);

    /// <summary>
    /// Event callbacks for the <see cref="SKQueue" /> object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISKQueueEvents_ModemStatusEventHandler(int StatusNumber, [MarshalAs(UnmanagedType.BStr)] string StatusString);

    /// <summary>
    /// Event callbacks for the <see cref="SKQueue" /> object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISKQueueEvents_QueueItemChangedEventHandler([In][MarshalAs(UnmanagedType.Interface)] SKQueueItem aSKQueueItem);

    /// <summary>
    /// Event callbacks for the <see cref="SKQueue" /> object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISKQueueEvents_QueueItemClosedEventHandler(byte bPanelID);

    /// <summary>
    /// Event callbacks for the <see cref="SKQueue" /> object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISKQueueEvents_RxBlockEventHandler([In] int NumberOfBytes);

    /// <summary>
    /// Event callbacks for the <see cref="SKQueue" /> object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISKQueueEvents_SessionClosedEventHandler();

    /// <summary>
    /// Event callbacks for the <see cref="SKQueue" /> object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISKQueueEvents_SessionStatusMessageEventHandler([MarshalAs(UnmanagedType.BStr)] string StatusMsg);

    /// <summary>
    /// Event callbacks for the <see cref="SKQueue" /> object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISKQueueEvents_SessionTimeoutEventHandler();

    /// <summary>
    /// Event callbacks for the <see cref="SKQueue" /> object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISKQueueEvents_StatusMessageEventHandler([MarshalAs(UnmanagedType.BStr)] string StatusMsg);

    /// <summary>
    /// Event callbacks for the <see cref="SKQueue" /> object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISKQueueEvents_TAPILineClosedEventHandler();

    /// <summary>
    /// Event callbacks for the <see cref="SKQueue" /> object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISKQueueEvents_TxBlockEventHandler([In] int NumberOfBytes);

    /// <summary>
    /// Event callbacks for the <see cref="SKQueue" /> object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISKQueueEvents_UndefinedErrorEventHandler([In] int WindowsErrorNumber);

    /// <summary>
    /// Event callbacks for the <see cref="SKQueue" /> object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISKQueueEvents_UpdatePercentCompleteEventHandler([In] double dPercentComplete);

    /// <summary>
    /// Represents signed 64 bit integer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _LARGE_INTEGER
    {
        /// <summary>
        /// The struct wraps a single long so that it keeps the native LARGE_INTEGER layout when it
        /// is passed by value to RemoteSeek.
        /// </summary>
        public long QuadPart;
    }

    /// <summary>
    /// Represents unsigned 64-bit integer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _ULARGE_INTEGER
    {
        /// <summary>
        /// Used for stream sizes and byte counts, so a value is never negative.
        /// </summary>
        public ulong QuadPart;
    }

    /// <summary>
    /// Contains STATSTG structure returned from IStream::Stat
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct tagSTATSTG
    {
        /// <summary>
        /// The name is marshalled as a wide string; it can be null when Stat is called with a flag
        /// that omits the name.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwcsName;
        public uint type;
        /// <summary>
        /// cbSize holds the stream length in bytes.
        /// </summary>
        public _ULARGE_INTEGER cbSize;
        public _FILETIME mtime;
        public _FILETIME ctime;
        public _FILETIME atime;
        public uint grfMode;
        public uint grfLocksSupported;
        public Guid clsid;
        public uint grfStateBits;
        public uint reserved;
    }
}
