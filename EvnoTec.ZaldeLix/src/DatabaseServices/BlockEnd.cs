/*
 * Sealed Entity wrapper with no members of its own; its constructor passes the native pointer and
 * auto-delete flag straight to Entity.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[Wrapper("ZcDbBlockEnd")]
public sealed class BlockEnd : Entity
{
    internal BlockEnd(nint unmanagedObjPtr, bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }
}
