/*
 * Base wrapper for native point references. Every virtual member here throws the library's own
 * Exception, aliased over System.Exception, with status NotImplementedYet, so a subclass has to
 * override each member its callers will use. No member reaches native code; the typed pointer
 * accessor is the only link to the native object.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using System.Runtime.InteropServices;
  using EvnoTec.ZaldeLix.Geometry;
  using EvnoTec.ZaldeLix.Runtime;
  using Exception = EvnoTec.ZaldeLix.Runtime.Exception;

  [Wrapper("ZcDbPointRef")]
  public abstract class PointRef : RXObject
  {
    protected internal PointRef(IntPtr unmanagedObject, bool autoDelete)
      : base(unmanagedObject, autoDelete)
    {
    }

    internal unsafe ZcDbPointRef* GetUnmanagedObject() => this == null ? null : (ZcDbPointRef*) this.UnmanagedObject.ToPointer();

    /// <summary>
    /// Callers reaching this base version get a NotImplementedYet exception rather than a point.
    /// </summary>
    public virtual Point3d EvalPoint() => throw new Exception(ErrorStatus.NotImplementedYet);

    public virtual FullSubentityPath[] GetEntities([MarshalAs(UnmanagedType.U1)] bool getLastPtRef) => throw new Exception(ErrorStatus.NotImplementedYet);

    public virtual void UpdateXrefSubentPath() => throw new Exception(ErrorStatus.NotImplementedYet);

    public virtual void UpdateSubentPath(IdMapping idMap) => throw new Exception(ErrorStatus.NotImplementedYet);

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsGeomErased() => throw new Exception(ErrorStatus.NotImplementedYet);

    /// <summary>
    /// The base version reads none of its three arguments and throws before doing any work.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsXrefObj(
      ObjectIdCollection ids1,
      ObjectIdCollection ids2,
      [MarshalAs(UnmanagedType.U1)] bool isMainObj)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// The U1 attribute marshals the flag as a single byte for native callers.
    /// </summary>
    public virtual void UpdateDueToMirror([MarshalAs(UnmanagedType.U1)] bool inMirror) => throw new Exception(ErrorStatus.NotImplementedYet);
  }
}
