/*
 * Wraps a native global render object and defines the value types used with it.
 * DimensionsParameter pairs a width and height, and ProcedureAndDestinationParameter pairs a
 * Procedure with a Destination; both are immutable once constructed.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.ComponentModel;
using Zcad;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbRenderGlobal")]
  public class RenderGlobal : DBObject
  {
    internal unsafe ZcDbRenderGlobal* GetUnmanagedObject()
    {
      if ((DisposableWrapper) null == (DisposableWrapper) this)
        return (ZcDbRenderGlobal*) 0L;
      else
        return (ZcDbRenderGlobal*) this.UnmanagedObject.ToPointer();
    }

    protected internal RenderGlobal(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    public struct DimensionsParameter
    {
      private int height;
      private int width;

      /// <summary>
      /// Width comes first. For example, new DimensionsParameter(640, 480) gives Width 640 and
      /// Height 480.
      /// </summary>
      public DimensionsParameter(int w, int h)
      {
        this.height = h;
        this.width = w;
      }

      public int Height
      {
        get
        {
          return this.height;
        }
      }

      public int Width
      {
        get
        {
          return this.width;
        }
      }
    }

    public struct ProcedureAndDestinationParameter
    {
      private RenderGlobal.Destination dest;
      private RenderGlobal.Procedure proc;

      /// <summary>
      /// Takes the procedure first and then the destination. For example, new
      /// ProcedureAndDestinationParameter(Procedure.Crop, Destination.Viewport) yields Procedure
      /// Crop and Destination Viewport.
      /// </summary>
      public ProcedureAndDestinationParameter(RenderGlobal.Procedure p, RenderGlobal.Destination d)
      {
        this.dest = d;
        this.proc = p;
      }

      public RenderGlobal.Destination Destination
      {
        get
        {
          return this.dest;
        }
      }

      public RenderGlobal.Procedure Procedure
      {
        get
        {
          return this.proc;
        }
      }
    }

    /// <summary>
    /// Underlying values follow declaration order: View is 0, Crop 1 and Selected 2. Reordering the
    /// members changes those numbers.
    /// </summary>
    public enum Procedure
    {
      View,
      Crop,
      Selected,
    }

    /// <summary>
    /// Window is 0 and Viewport is 1, again by declaration order.
    /// </summary>
    public enum Destination
    {
      Window,
      Viewport,
    }
  }
}
