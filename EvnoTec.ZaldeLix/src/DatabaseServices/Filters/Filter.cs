/*
 * Abstract wrapper base for native filter objects that adds a typed native pointer accessor over
 * DBObject.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices.Filters
{
    using System;
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcDbFilter")]
    public abstract class Filter : DBObject
    {
        unsafe internal ZcDbFilter* GetUnmanagedObject() 
        {
            if (null == this) {
                return (ZcDbFilter*)0;
            }

            return (ZcDbFilter*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Forwards the pointer and ownership flag to DBObject unchanged.
        /// </summary>
        protected internal Filter(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
