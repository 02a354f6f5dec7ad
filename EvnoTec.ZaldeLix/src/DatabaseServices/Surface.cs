/*
 * Wraps a native ZcDbSurface entity, defines the edge-extension and wireframe enumerations, and
 * maps WireframeType onto native calls. The getter casts the result of Module1.rqf to
 * WireframeTypeEnum. The setter casts the managed value to ZcDbSurface.WireframeType and passes
 * the status from rqe to Interop.Check.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- Surface.cs : Declaration of the Surface
    //-----------------------------------------------------------------------------
    [TypeDescriptionProvider(typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<Surface>))]
    [Wrapper("ZcDbSurface")]
    public class Surface : Entity
    {
        //----- This is internal and is used to create C# object wrapping ZRX object
        internal unsafe new ZcDbSurface* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            return (ZcDbSurface*)UnmanagedObject.ToPointer();
        }
        protected internal Surface(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        public enum EdgeExtensionType
        {
            ExtendEdge = 0,
            StretchEdge = 1
        };
        /// <summary>
        /// Both casts in WireframeType keep the numeric value, so Isolines crosses to native code
        /// as 0 and IsoParms as 1.
        /// </summary>
        public enum WireframeTypeEnum
        {
            Isolines = 0,
            IsoParms = 1
        };
        public static unsafe Surface CreateBlendSurface(LoftProfile startProfile, LoftProfile endProfile, BlendOptions blendOptionsd)
        {
            var ptr = new IntPtr(0);
            return new Surface(ptr, true);
        }
        public unsafe WireframeTypeEnum WireframeType
        {
            get
            {
                return (WireframeTypeEnum)Module1.rqf(this.GetUnmanagedObject());
            }
            set
            {
                Interop.Check((int)Module1.rqe(this.GetUnmanagedObject(),(ZcDbSurface.WireframeType) value));
            }
        }
    };
}
