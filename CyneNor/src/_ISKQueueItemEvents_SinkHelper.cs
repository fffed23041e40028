/*
 * Sealed sink class, hidden from type libraries and given no class interface, implementing
 * _ISKQueueItemEvents, with a cookie starting at 0.
 */
using System.Runtime.InteropServices;

namespace CyneNor
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _ISKQueueItemEvents_SinkHelper : _ISKQueueItemEvents
    {
        public int m_dwCookie;

        internal _ISKQueueItemEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
