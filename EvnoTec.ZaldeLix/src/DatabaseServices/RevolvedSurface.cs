/*
 * Exposes a native revolved surface's source entity, its revolve options and its profile through
 * managed wrappers. Each getter passes the pointer from GetUnmanagedObject to a native accessor
 * and wraps the result. Ownership differs between them: the entity wrapper does not delete its
 * native object, the profile wrapper does, and the options getter fills a fresh RevolveOptions
 * object.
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
    /// Summary description for RevolvedSurface.  
    /// </summary>
    /// <property name="RevolveEntity">Get the RevolveEntity Property</property>
    /// <property name="RevolveOptions">Get/Set the RevolveOptions Property</property>
    /// <property name="RevolveProfile">Get the RevolveProfile Property</property>
    /// 
    [TypeDescriptionProvider("EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider`1[[EvnoTec.ZaldeLix.Datab" +
        "aseServices.RevolvedSurface, EvtaRen]], EvtaRen")]
    [Wrapper("ZcDbRevolvedSurface")]
    public class RevolvedSurface : Surface {
        
        /// <summary>
        /// Reinterprets the managed handle as a typed native pointer for the interop calls below.
        /// </summary>
        internal unsafe ZcDbRevolvedSurface* GetUnmanagedObject() {
            if ((null == this)) {
                return null;
            }
            IntPtr h = this.UnmanagedObject;
            return ((ZcDbRevolvedSurface*)(h.ToPointer()));
        }
        
        protected internal RevolvedSurface(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : 
                base(unmanagedPointer, autoDelete) {
        }
        
        /// <summary>
        /// EvnoTec.ZaldeLix.DatabaseServices.RevolvedSurface.RevolveEntity Property (System.Object)
        /// </summary>
        /// 
        public unsafe Entity RevolveEntity {
            get {
                ZcDbEntity* ret = global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbRevolvedSurface.revolveEntity(GetUnmanagedObject());
                // A null native entity maps to null instead of to an empty wrapper.
                if ((ret == null)) {
                    return null;
                }
                // autoDelete is false, so disposing the returned wrapper leaves the native entity
                // in place.
                return ((Entity)(global::EvnoTec.ZaldeLix.Runtime.RXObject.Create(((IntPtr)(ret)), false)));
            }
        }
        
        /// <summary>
        /// EvnoTec.ZaldeLix.DatabaseServices.RevolvedSurface.RevolveOptions Property (System.Object)
        /// </summary>
        /// 
        public unsafe RevolveOptions RevolveOptions {
            get {
                // Each read creates a new options object and has the native call fill it from the
                // surface. Editing the result therefore reaches the surface only after it is
                // assigned back through the setter.
                RevolveOptions ret = new RevolveOptions();
                ZcDbRevolveOptions* temp;
                IntPtr tempPtr = ret.UnmanagedObject;
                temp = ((ZcDbRevolveOptions*)(tempPtr.ToPointer()));
                global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbRevolvedSurface.getRevolveOptions(GetUnmanagedObject(), temp);
                return ret;
            }
            set {
                ZcDbRevolveOptions* temp;
                IntPtr tempPtr = value.UnmanagedObject;
                temp = ((ZcDbRevolveOptions*)(tempPtr.ToPointer()));
                // The setter's native status goes through Interop.Check, while the getter's native
                // call returns no status to check.
                global::EvnoTec.ZaldeLix.Runtime.Interop.Check(global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbRevolvedSurface.setRevolveOptions(GetUnmanagedObject(), temp));
            }
        }
        
        /// <summary>
        /// EvnoTec.ZaldeLix.DatabaseServices.RevolvedSurface.RevolveProfile Property (System.Object)
        /// </summary>
        /// 
        public unsafe Profile3d RevolveProfile {
            get {
                IntPtr ret = ((IntPtr)(global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbRevolvedSurface.revolveProfile(GetUnmanagedObject())));
                // autoDelete is true, so this wrapper owns the returned profile, unlike the one
                // from RevolveEntity.
                return ((Profile3d)(global::EvnoTec.ZaldeLix.Runtime.RXObject.Create(ret, true)));
            }
        }
    }
}
