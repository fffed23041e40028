/*
 * Holds the connection point state for the COM queue item event source wrapped by the object given
 * to the constructor. The constructor only casts that object. Init looks up the connection point
 * for the interface id built from the bytes below and starts an empty sink list.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace CyneNor
{
    internal sealed partial class _ISKQueueItemEvents_EventProvider : _ISKQueueItemEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint point = null;
            Guid guid = new Guid(new byte[] { 0x73, 0xF2, 0x2D, 7, 100, 0xCC, 140, 0x48, 0x9C, 0xAD, 40, 0x4A, 0x21, 0x7D, 0xD5, 0xA2 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public _ISKQueueItemEvents_EventProvider(object RCWObj)
        {
            // Throws InvalidCastException if RCWObj is not a connection point container.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)RCWObj;
        }

        public void Dispose()
        {
            // GC.SuppressFinalize follows so the finalizer does not run again on collection.
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
