/*
 * Managed wrapper for a native ordinate dimension: the constructor passes the pointer and
 * ownership flag to Dimension, and GetUnmanagedObject reinterprets the stored pointer as a typed
 * native pointer.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [System.ComponentModel.TypeDescriptionProvider(typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<OrdinateDimension>))]
	[Wrapper("ZcDbOrdinateDimension")]
    public class OrdinateDimension : Dimension
    {
        internal unsafe ZcDbOrdinateDimension* GetUnmanagedObject()
        {
            if (null == this)
                return null;

            System.IntPtr ptr = this.UnmanagedObject;
            return (ZcDbOrdinateDimension*)ptr.ToPointer();
        }

        #region Wrapper framework code != referenced outside wrapper framework
        /// <summary>
        /// Protected internal, so derived wrapper types can chain to it with their own native
        /// pointer.
        /// </summary>
        protected internal OrdinateDimension(System.IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        { }
        #endregion

	}
}
