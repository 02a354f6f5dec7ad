/*
 * Wraps a native revolve-options object so callers can copy it and check whether a curve can be
 * revolved about an axis. The wrapper holds either a pointer it was given or, through Clone, one
 * it allocated itself. When it owns the pointer, DeleteUnmanagedObject runs the native destructor
 * and then frees the memory, the reverse of Clone's allocate-then-construct order.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices {
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;
    using EvnoTec.ZaldeLix.DatabaseServices;
    using EvnoTec.ZaldeLix.Runtime;
    using EvnoTec.ZaldeLix.Geometry;
    
    
    [Wrapper("ZcDbRevolveOptions")]
    public partial class RevolveOptions : DisposableWrapper, ICloneable {
        
        /// <summary>
        /// Reinterprets the managed handle as a typed native pointer for the interop calls in this
        /// class.
        /// </summary>
        internal unsafe ZcDbRevolveOptions* GetUnmanagedObject() {
            if ((null == this)) {
                return null;
            }
            IntPtr h = this.UnmanagedObject;
            return ((ZcDbRevolveOptions*)(h.ToPointer()));
        }
        
        protected internal RevolveOptions(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : 
                base(unmanagedPointer, autoDelete) {
        }
        
        /// <summary>
        /// Returns a new result object built from these options, the curve, the axis point and
        /// direction, and the message flag; its Closed, EndPointsOnAxis and Planar flags report the
        /// check.
        /// </summary>
        public RevolveOptionsCheckRevolveCurveOut CheckRevolveCurve(Entity ent, Point3d axisPnt, Vector3d axisDir, [MarshalAs(UnmanagedType.U1)] bool displayErrorMessages) {
            return new RevolveOptionsCheckRevolveCurveOut(this, ent, axisPnt, axisDir, displayErrorMessages);
        }
        
        /// <summary>
        /// Allocates an 8-byte block and has native createObject build a copy of this object inside
        /// it. tempCreated becomes true on both branches, so the finally block frees the block only
        /// when createObject throws. If the allocation returns null, the clone wraps a null
        /// pointer. The clone owns its pointer because autoDelete is true.
        /// </summary>
        public unsafe object Clone() {
            ZcDbRevolveOptions* pRes;
            void* tempAddr;
            bool tempCreated;
            tempAddr = global::EvnoTec.ZaldeLix.Runtime.Interop.ZcDbAlloc(8);
            tempCreated = false;
            try {
                {
                    if ((tempAddr != null)) {
                        pRes = global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbRevolveOptions.createObject(((ZcDbRevolveOptions*)(tempAddr)), GetUnmanagedObject());
                        tempCreated = true;
                    }
                    else {
                        pRes = null;
                        tempCreated = true;
                    }
                }
            }
            finally {
                if ((tempCreated == false)) {
                    global::EvnoTec.ZaldeLix.Runtime.Interop.ZcDbFree(tempAddr);
                }
            }
            IntPtr retPtr = new IntPtr(pRes);
            return new RevolveOptions(retPtr, true);
        }
        
        protected sealed override unsafe void DeleteUnmanagedObject() {
            // A null handle, as with a clone whose allocation failed, skips both the destructor
            // and the free.
            ZcDbRevolveOptions* ptr = GetUnmanagedObject();
            if ((ptr != null)) {
                global::EvnoTec.ZaldeLix.DatabaseServices.Interop.ZcDbRevolveOptions.destroyObject(ptr);
                global::EvnoTec.ZaldeLix.Runtime.Interop.ZcDbFree(ptr);
            }
        }
    }
}
