/*
 * Exposes a native point entity's ECS rotation and thickness as properties. Each getter and setter
 * passes the typed native pointer straight to a native accessor, with no managed caching.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;

  /// <summary>Represents a point entity in ZRX.</summary>
  [Wrapper("ZcDbPoint")]
  public class DBPoint : Entity
  {
    protected internal DBPoint(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Reinterprets the handle held by the base class as the native point type for the accessors
    /// below.
    /// </summary>
    internal unsafe ZcDbPoint* GetUnmanagedObject() => this == null ? null : (ZcDbPoint*) this.UnmanagedObject.ToPointer();

    public unsafe double EcsRotation
    {
      get => Module1.oxk(this.GetUnmanagedObject());
      set => Module1.oxj(this.GetUnmanagedObject(), value);
    }

    public unsafe double Thickness
    {
      get => Module1.oxe(this.GetUnmanagedObject());
      set => Module1.oxd(this.GetUnmanagedObject(), value);
    }
  }
}
