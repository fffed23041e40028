/*
 * Sealed sink class, hidden from type libraries and given no class interface, that implements
 * _ISKCommunicationsEvents and whose public cookie starts at 0.
 */
using System.Runtime.InteropServices;

namespace CyneNor
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISKCommunicationsEvents_SinkHelper : _ISKCommunicationsEvents
    {
        public int m_dwCookie;

        internal _ISKCommunicationsEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
