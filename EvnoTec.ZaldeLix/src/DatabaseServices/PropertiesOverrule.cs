/*
 * Abstract managed base for a native properties overrule. List forwards an entity's native pointer
 * to the native list routine, and SetIdFilter hands the id array to Module1 after casting this
 * overrule to the general native overrule type.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using Zcad;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbPropertiesOverrule")]
  public abstract class PropertiesOverrule : Overrule
  {
    internal PropertiesOverrule(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe ZcDbPropertiesOverrule* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbPropertiesOverrule*) 0L;
      else
        return (ZcDbPropertiesOverrule*) this.UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Virtual so subclasses can replace it; this version only passes the entity's native pointer
    /// to the native routine.
    /// </summary>
    public virtual unsafe void List(Entity entity)
    {
      ZcDbEntity* pEntity = entity.GetUnmanagedObject();
      ZcDbPropertiesOverrule.list(this.GetUnmanagedObject(), pEntity);
    }

    /// <summary>
    /// Sealed, so derived overrules cannot change how the id filter reaches native code.
    /// </summary>
    public sealed override unsafe void SetIdFilter(ObjectId[] ids)
    {
      Module1.SetIdFilter((ZcRxOverrule*) this.GetUnmanagedObject(), ids);
    }
  }
}
