/*
 * Wraps a native layer filter, adding only a typed pointer accessor and a constructor that passes
 * the pointer and ownership flag to Filter.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices.Filters
{
    using System;
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System.Security.Permissions;
  using System.ComponentModel.Design.Serialization;

  [Wrapper("ZcDbLayerFilter")]
    public class LayerFilter : Filter
    {
        /// <summary>
        /// Casts the address held in UnmanagedObject to the native layer filter type.
        /// </summary>
        unsafe internal ZcDbLayerFilter* GetUnmanagedObject() 
        {
            if (null == this) {
                return (ZcDbLayerFilter*)0;
            }

            return (ZcDbLayerFilter*)UnmanagedObject.ToPointer();
        }

        protected internal LayerFilter(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
  }
}
