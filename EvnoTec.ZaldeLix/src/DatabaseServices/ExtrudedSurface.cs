/*
 * Wraps a native ZcDbExtrudedSurface as a Surface subtype and exposes its sweep profile.
 * SweepProfile wraps the pointer returned by Module1.pen through RXObject.Create with autoDelete
 * set to true. Each read therefore produces a new wrapper object.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- ExtrudedSurface.cs : Declaration of the ExtrudedSurface
    //-----------------------------------------------------------------------------
    [TypeDescriptionProvider(typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<ExtrudedSurface>))]
    [Wrapper("ZcDbExtrudedSurface")]
    public class ExtrudedSurface : Surface
    {
        //----- This is internal and is used to create C# object wrapping ZRX object
        internal unsafe new ZcDbExtrudedSurface* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            return (ZcDbExtrudedSurface*)UnmanagedObject.ToPointer();
        }
        protected internal ExtrudedSurface(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
       public unsafe Profile3d SweepProfile { 
        get
        {
        IntPtr point = new IntPtr((void*)Module1.pen(GetUnmanagedObject()));
        // The explicit cast throws InvalidCastException if RXObject.Create returns an object that
        // is not a Profile3d.
        return (Profile3d)RXObject.Create(point, true);
        }
      }
    };
}
