using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Runtime=EvnoTec.ZaldeLix.Runtime;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// This object is the heart of the  3D ACIS solid modeling geometry.
  /// </summary>
  /// 
  [Runtime.Wrapper("ZcDb3dSolid")]
  [TypeDescriptionProvider("EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider`1[[EvnoTec.ZaldeLix.Datab" +
      "aseServices.Solid3d, EvtaRen]], EvtaRen")]
  public partial class Solid3d : Entity
  {
    protected internal Solid3d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Casts the base handle to the native 3D solid type for interop calls.
    /// </summary>
    internal unsafe ZcDb3dSolid* GetUnmanagedObject()
    {
      if (this == null)
      {
        return (null);
      }
      IntPtr h = this.UnmanagedObject;
      return ((ZcDb3dSolid*)h.ToPointer());
    }

    /// <summary>
    /// Slice a 3dSolid with the corresponding ZaldeLix API; the passed-in boolean flag indicates
    /// if only a 2D cross-sectional solution will be returned rather than the two full, "sliced"
    /// 3dSolids on either side of the surface.
    /// </summary>
    /// <param name="surface">Cutting surface used for slicing a 3d solid</param>
    public virtual void Slice(Surface surface)
    {
      // Passing false keeps both halves as full solids instead of only a cross section.
      Slice(surface, false);
    }

    /// <summary>
    /// Slice a 3dSolid with the corresponding ZaldeLix API; the passed-in boolean flag indicates
    /// if only a 2D cross-sectional solution will be returned rather than the two full, "sliced"
    /// 3dSolids on either side of the surface.
    /// </summary>
    /// <param name="plane">Cutting plane for slicing a 3d solid</param>
    public virtual void Slice(Plane plane)
    {
      // Same as the surface overload: a full slice, not a cross section only.
      Slice(plane, false);
    }

    /// <summary>
    /// List of objects for garbage collection
    /// </summary>
    protected static Queue<IntPtr> oldObjects = new Queue<IntPtr>();
  }

  /// <summary>
  /// This struct is used exclusively as an output for a couple of 3dSolid-based methods.
  /// </summary>
  public struct Solid3dMassProperties
  {
    internal double volume;
    internal Point3d centroid;
    internal Extents3d extents;
    internal Vector3d momInertia;
    internal Vector3d prodInertia;
    internal Vector3d prinMoments;
    internal Vector3d radiiGyration;
    internal Vector3d[] PrinAxes;


    /// <summary>
    /// The argument is ignored; this constructor exists so extents start initialised rather than in
    /// the default zero state.
    /// </summary>
    public Solid3dMassProperties(int dummy)
      : this()
    {
      this.extents.init();
    }

    public double Volume
    {
      get { return volume; }
    }

    public Point3d Centroid
    {
      get { return centroid; }
    }

    public Vector3d MomentsOfIntertia
    {
      get { return momInertia; }
    }

    public Vector3d ProductsOfIntertia
    {
      get { return prodInertia; }
    }

    public Vector3d PrincipalMoments
    {
      get { return prinMoments; }
    }

    public Vector3d RadiiOfGyration
    {
      get { return radiiGyration; }
    }

    public Extents3d Extents
    {
      get { return extents; }
    }

    [global::System.Runtime.CompilerServices.IndexerName("PrincipalAxes")]
    public EvnoTec.ZaldeLix.Geometry.Vector3d this[int index]
    {
      get
      {
        // PrinAxes is null in a default instance, so indexing it throws until it is filled.
        return PrinAxes[index];
      }
    }
  }

}
