/*
 * Wraps a native solid entity as an Entity. The constructor passes the native pointer and
 * ownership flag to the base class. GetUnmanagedObject reinterprets the stored handle as a typed
 * ZcDbSolid pointer for interop calls.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows;
    using EvnoTec.ZaldeLix.DatabaseServices;
    using EvnoTec.ZaldeLix.Runtime;
    using EvnoTec.ZaldeLix.Geometry;
    
    
    /// <summary>
    /// Summary description for Solid.  
    /// </summary>
    /// <property name="ThickValueNonStandard">Get/Set the ThickValueNonStandard Property</property>
    /// 
    [TypeDescriptionProvider("EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider`1[[EvnoTec.ZaldeLix.Datab" +
        "aseServices.Solid, EvtaRen]], EvtaRen")]
    [Wrapper("ZcDbSolid")]
    public class Solid : Entity {
        
        internal unsafe ZcDbSolid* GetUnmanagedObject() {
            if ((null == this)) {
                return null;
            }
            IntPtr h = this.UnmanagedObject;
            return ((ZcDbSolid*)(h.ToPointer()));
        }
        
        /// <summary>
        /// When autoDelete is true, the native solid is deleted when this wrapper is destroyed.
        /// </summary>
        protected internal Solid(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : 
                base(unmanagedPointer, autoDelete) {
        }
    }
}
