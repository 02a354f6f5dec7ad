using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // Overrules of object snapping and grips; the native side reaches them by GCHandle (Module1).

    [Wrapper("ZcDbOsnapOverrule")]
    public abstract class OsnapOverrule : Overrule
    {
        internal OsnapOverrule(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    [Wrapper("ZcDbGripOverrule")]
    public abstract class GripOverrule : Overrule
    {
        internal GripOverrule(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    }

    /// <summary>A data adapter the native side keeps by GCHandle (Module1).</summary>
    public abstract class DataAdapter
    {
    }
}
