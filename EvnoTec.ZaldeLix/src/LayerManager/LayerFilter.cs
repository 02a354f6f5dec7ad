using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.LayerManager
{
    /// <summary>
    /// Managed wrapper over a native layer filter, created only from a native pointer.
    /// </summary>
    [EvnoTec.ZaldeLix.Runtime.Wrapper("OdLyLayerFilter")]
    public class LayerFilter : RXObject
    {
        /// <summary>
        /// Outcome of a filter dialog: accepted, cancelled, or fall back to default handling.
        /// </summary>
        public enum DialogResult
        {
            OK,
            Cancel,
            UseDefault
        }

  

        /// <summary>
        /// Gives the native filter pointer; a null reference yields a null pointer.
        /// </summary>
        unsafe internal ZcLyLayerFilter* GetUnmanagedObject()
        {
            if (null == this)
            {
                return (ZcLyLayerFilter*)0;

            }
            return (ZcLyLayerFilter*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Called by managed libraries to wrap unmanaged objects
        /// Should never be called in any other module.
        /// </summary>
        internal LayerFilter(System.IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {

        }
    }
}
