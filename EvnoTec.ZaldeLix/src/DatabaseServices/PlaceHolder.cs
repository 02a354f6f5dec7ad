/*
 * Sealed DBObject wrapper with no members of its own; its constructor only forwards the native
 * pointer and ownership flag.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[Wrapper("ZcDbPlaceHolder")]
public sealed class PlaceHolder : DBObject
{
    internal PlaceHolder(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
