// Stand-in for System.Runtime.InteropServices.TypeLibTypeAttribute, which netstandard2.0 lacks.
// It carries the type library flags that the interop types are marked with, and nothing more;
// it is compiled into the Interop.CyneNor assembly.
namespace System.Runtime.InteropServices
{
    [Flags]
    internal enum TypeLibTypeFlags
    {
        FCanCreate = 0x2,
        FHidden = 0x10,
        FDispatchable = 0x1000
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Struct, Inherited = false)]
    internal sealed class TypeLibTypeAttribute : Attribute
    {
        public TypeLibTypeAttribute(TypeLibTypeFlags flags)
        {
        }
    }
}
