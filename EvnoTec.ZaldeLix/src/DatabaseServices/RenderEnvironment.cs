/*
 * Wraps a native render environment object and defines DoubleRangeParameter, an immutable pair of
 * near and far distances.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using Zcad;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbRenderEnvironment")]
  public class RenderEnvironment : DBObject
  {
    internal unsafe ZcDbRenderEnvironment* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbRenderEnvironment*) 0L;
      else
        return (ZcDbRenderEnvironment*) this.UnmanagedObject.ToPointer();
    }

    protected internal RenderEnvironment(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Immutable: the values are set only in the constructor and exposed through getters.
    /// </summary>
    public struct DoubleRangeParameter
    {
      private double farDistance;
      private double nearDistance;

      /// <summary>
      /// Takes near first, then far, in the opposite order to the fields. For example, new
      /// DoubleRangeParameter(1.0, 100.0) gives Near 1.0 and Far 100.0.
      /// </summary>
      public DoubleRangeParameter(double n, double f)
      {
        this.farDistance = f;
        this.nearDistance = n;
      }

      public double Far
      {
        get
        {
          return this.farDistance;
        }
      }

      public double Near
      {
        get
        {
          return this.nearDistance;
        }
      }
    }
  }
}
