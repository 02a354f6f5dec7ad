/*
 * Sealed Entity wrapper with no members of its own; its constructor passes the native pointer and
 * auto-delete flag straight to Entity.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[Wrapper("ZcDbBlockBegin")]
public sealed class BlockBegin : Entity
{
    internal BlockBegin(nint unmanagedObjPtr, bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }
}
