/*
 * Wraps a native ZcConstrainedRigidSet and lets callers fetch its member geometries by index.
 */
using EvnoTec.ZaldeLix.Runtime;
using System;
using System.ComponentModel;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ConstrainedRigidSet, acdbmgd]], acdbmgd")]
  [Wrapper("AcConstrainedRigidSet")]
  public class ConstrainedRigidSet : ConstrainedGeometry
  {
    internal unsafe ZcConstrainedRigidSet* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      return (ZcConstrainedRigidSet*) num.ToPointer();
    }

    protected internal ConstrainedRigidSet(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    public unsafe ConstrainedGeometry GetConstrainedGeomAt(int index)
    {
      // The index goes to the native call unchecked. The returned pointer is wrapped by
      // RXObject.Create with false as its second argument and then cast, so a wrapper that is not
      // a ConstrainedGeometry throws InvalidCastException.
      IntPtr intPtr = new IntPtr((void*) this.GetUnmanagedObject()->getConstrainedGeomAt(index));
      return (ConstrainedGeometry) RXObject.Create(intPtr, false);
    }
  }
}
