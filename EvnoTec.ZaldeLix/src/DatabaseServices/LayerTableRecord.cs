using System;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Managed wrapper over a native layer record; the native object is reached through the pointer
    /// held by the base record.
    /// </summary>
    [Wrapper("ZcDbLayerTableRecord")]
    public partial class LayerTableRecord : SymbolTableRecord
    {
        /// <summary>
        /// Gives the native layer record pointer behind this wrapper; a null reference yields a
        /// null pointer instead of touching the handle.
        /// </summary>
        unsafe internal ZcDbLayerTableRecord* GetUnmanagedObject()
        {
            if (null == this)
            {
                return (ZcDbLayerTableRecord*)0;

            }
            return (ZcDbLayerTableRecord*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Called by managed libraries to wrap unmanaged objects
        /// Should never be called in any other module.
        /// </summary>
        protected internal LayerTableRecord(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {

        }
    }
}
