/*
 * Holds a read-only value describing a surface-surface intersection: its dimension, its
 * intersection type, and a configuration for the left and right side of each of the two surfaces.
 * Library code sets the internal fields, and the properties expose them without setters.
 * Equals(object), == and != all go through IsEqualTo, which compares all six fields.
 */
using System;

namespace EvnoTec.ZaldeLix.Geometry
{
  public struct SurfaceSurfaceIntersectorConfigurations
  {
    internal int dim;
    internal SurfaceSurfaceIntersectorType intType;
    internal SurfaceSurfaceIntersectorConfiguration surf1Left;
    internal SurfaceSurfaceIntersectorConfiguration surf1Right;
    internal SurfaceSurfaceIntersectorConfiguration surf2Left;
    internal SurfaceSurfaceIntersectorConfiguration surf2Right;

    public override bool Equals(object obj)
    {
      // Null, or any object that is not a boxed SurfaceSurfaceIntersectorConfigurations, compares
      // unequal.
      if (!(obj is SurfaceSurfaceIntersectorConfigurations))
        return false;

      SurfaceSurfaceIntersectorConfigurations a = (SurfaceSurfaceIntersectorConfigurations)obj;
      return IsEqualTo(a);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public bool IsEqualTo(SurfaceSurfaceIntersectorConfigurations a)
    {
      // Compares the four side configurations first, then intType and dim, each with ==. The &&
      // chain stops at the first mismatch.
      return ((surf1Left == a.surf1Left) && (surf1Right == a.surf1Right) && (surf2Left == a.surf2Left) && (surf2Right == a.surf2Right) && (intType == a.intType) && (dim == a.dim));
    }

    public static bool operator ==(SurfaceSurfaceIntersectorConfigurations a, SurfaceSurfaceIntersectorConfigurations b)
    {
      return a.IsEqualTo(b);
    }

    public static bool operator !=(SurfaceSurfaceIntersectorConfigurations a, SurfaceSurfaceIntersectorConfigurations b)
    {
      return !a.IsEqualTo(b);
    }

    public Int32 Dimension
    {
      get
      {
        return dim;
      }
    }

    public SurfaceSurfaceIntersectorType IntersectionType
    {
      get
      {
        return intType;
      }
    }

    /// <summary>
    /// The properties map one-to-one onto the fields: SurfaceNLeft reads surfNLeft and
    /// SurfaceNRight reads surfNRight, for N = 1 or 2.
    /// </summary>
    public SurfaceSurfaceIntersectorConfiguration Surface1Left
    {
      get
      {
        return surf1Left;
      }
    }

    public SurfaceSurfaceIntersectorConfiguration Surface2Left
    {
      get
      {
        return surf2Left;
      }
    }

    public SurfaceSurfaceIntersectorConfiguration Surface1Right
    {
      get
      {
        return surf1Right;
      }
    }

    public SurfaceSurfaceIntersectorConfiguration Surface2Right
    {
      get
      {
        return surf2Right;
      }
    }

  }
}
