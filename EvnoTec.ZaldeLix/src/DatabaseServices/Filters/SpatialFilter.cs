/*
 * Wraps a native spatial filter and exposes its inverted flag as a read/write property backed by
 * native calls.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices.Filters
{
    using System;
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
  using System.Security.Permissions;
  using System.ComponentModel.Design.Serialization;

  [Wrapper("ZcDbSpatialFilter")]
    public class SpatialFilter : Filter
    {
        unsafe internal ZcDbSpatialFilter* GetUnmanagedObject() 
        {
            if (null == this) {
                return (ZcDbSpatialFilter*)0;
            }

            return (ZcDbSpatialFilter*)UnmanagedObject.ToPointer();
        }

        protected internal SpatialFilter(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

    /// <summary>
    /// Each get and set goes straight to the native object, so nothing is cached and changes made
    /// natively show up at once.
    /// </summary>
    public unsafe bool Inverted
    {
      get
            {
                return GetUnmanagedObject()->isInverted();
            }
      set
            {
                GetUnmanagedObject()->setInverted(value);
            }
    }
  }
}
