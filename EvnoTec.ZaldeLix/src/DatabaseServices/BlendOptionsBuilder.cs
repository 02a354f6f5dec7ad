/*
 * Holds one BlendOptions and exposes its settings through read-only getters, since this class has
 * no setters. Both constructors build a fresh BlendOptions. ToBlendOptions hands back another new
 * instance built from the held one, whereas the internal Value property returns the held instance
 * itself.
 */
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public class BlendOptionsBuilder
  {
    private BlendOptions m_value;

    internal BlendOptions Value
    {
      get
      {
        return this.m_value;
      }
    }

    public BlendOptionsBuilder(BlendOptions value)
    {
      // The argument goes to a BlendOptions constructor instead of being stored directly.
      this.m_value = new BlendOptions(value);
    }

    public BlendOptionsBuilder()
    {
      this.m_value = new BlendOptions();
    }

    public BlendOptions ToBlendOptions()
    {
      return new BlendOptions(this.m_value);
    }

    public BlendOptions.DriveModeType DriveMode
    {
      get
      {
        return this.m_value.DriveMode;
      }
    }

    public Vector3d? CoplanarDirection
    {
      get
      {
        return this.m_value.CoplanarDirection;
      }
    }

    public Point3d? CoplanarPoint
    {
      get
      {
        return this.m_value.CoplanarPoint;
      }
    }

    public uint Quality
    {
      get
      {
        return this.m_value.Quality;
      }
    }

    public bool Solid
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return this.m_value.Solid;
      }
    }

    public bool Simplify
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return this.m_value.Simplify;
      }
    }
  }
}
