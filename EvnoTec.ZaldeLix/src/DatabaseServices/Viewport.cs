/*
 * Wraps a native viewport entity and exposes its tone operator parameters. The setter passes the
 * parameter wrapper's native object to the viewport and routes the returned status through
 * Interop.Check. The getter allocates and constructs a new native parameter object, lets the
 * viewport fill it, and returns it wrapped with autoDelete true.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using System.ComponentModel;
  using EvnoTec.ZaldeLix.ComponentModel;
  using EvnoTec.ZaldeLix.Geometry;
  using EvnoTec.ZaldeLix.GraphicsInterface;
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcDbViewport")]
  [TypeDescriptionProvider(typeof (TypeDescriptionProvider<Viewport>))]
  public class Viewport : Entity
  {
    internal unsafe ZcDbViewport* GetUnmanagedObject()
    {
      return this == null ? null : (ZcDbViewport*) UnmanagedObject.ToPointer();
    }

    protected internal Viewport(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    public unsafe ToneOperatorParameters ToneOperatorParameters
    {
      set => Interop.Check((int) Module1.orl(this.GetUnmanagedObject(), value.GetUnmanagedObject()));
      get
      {
        // The same 136-byte size is passed to delete if construction fails.
        ZcGiPhotographicExposureParameters* memory = (ZcGiPhotographicExposureParameters*) Module1.@new(136UL);
        ZcGiPhotographicExposureParameters* parameters;
        try
        {
          // A null allocation leaves parameters null; if construction throws, the raw block is
          // freed and the exception rethrown.
          parameters = memory != null ? Module1.orn(memory) : null;
        }
        catch
        {
          Module1.delete((void*) memory, 136UL);
          throw;
        }
        // The parameters are read into the new native object, which the returned wrapper owns
        // (autoDelete true).
        Module1.orm(this.GetUnmanagedObject(), (ZcGiToneOperatorParameters*) parameters);
        // RXObject.Create picks the wrapper, which is then cast to ToneOperatorParameters.
        return (ToneOperatorParameters) RXObject.Create(new IntPtr((void*) parameters), true);
      }
    }
  }
}
