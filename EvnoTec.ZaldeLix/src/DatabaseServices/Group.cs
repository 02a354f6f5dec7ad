/*
 * Wraps a native group object as a DBObject. The only additions are a typed pointer accessor,
 * which returns null when the DisposableWrapper comparison with null succeeds, and a constructor
 * that forwards the pointer and autoDelete flag to the base.
 */
using System;
using System.Runtime.InteropServices;

using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [ Wrapper("ZcDbGroup") ]
    public class Group : DBObject
    {
        internal unsafe ZcDbGroup* GetUnmanagedObject()
        {
            checked
            {
                if (null == (DisposableWrapper)this)
                {
                    return null;
                }
                return (ZcDbGroup*)(UnmanagedObject).ToPointer();
            }
        }
        protected internal Group(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
