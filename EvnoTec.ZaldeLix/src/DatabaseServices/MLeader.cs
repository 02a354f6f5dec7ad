/*
 * Wraps a native ZcDbMLeader as an Entity and exposes its text as an MText, reading and writing it
 * through native calls on the typed pointer from GetUnmanagedObject.
 */
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.ComponentModel;
using System;
using System.ComponentModel;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbMLeader")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<MLeader>))]
    public partial class MLeader : Entity
    {
        internal unsafe ZcDbMLeader* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            else
                return (ZcDbMLeader*)this.UnmanagedObject.ToPointer();
        }

        protected internal MLeader(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }

        public unsafe MText MLeaderText
        {
            get
            {
                // Each read builds a new MText wrapper over the pointer NativeMText returns, with
                // autoDelete passed as true, so two reads never give the same instance.
                return new MText(new IntPtr(MLeader.NativeMText(this.GetUnmanagedObject())), true);
            }
            set
            {
                Interop.Check(MLeader.NativeSetMText(this.GetUnmanagedObject(), value.GetUnmanagedObject()));
            }
        }
    }
}
