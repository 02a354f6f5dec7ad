/*
 * Wraps a native ZcDbEllipse and exposes its angles, radius ratio and parameters as properties
 * that call Module1 functions on the native pointer. The angle and ratio setters ignore any
 * result. The StartParam and EndParam setters instead pass the returned status code to
 * Interop.Check. Those two override only the setter, so reading them uses the getter inherited
 * from Curve.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- Ellipse.cs : Declaration of the Ellipse
    //-----------------------------------------------------------------------------
    [Wrapper("ZcDbEllipse")]

    public class Ellipse : Curve
    {
        /// <summary>
        /// Protected internal, so derived wrapper types can also pass a native pointer and an
        /// autoDelete flag up to Curve.
        /// </summary>
        protected internal Ellipse(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        //----- This is internal and is used to create C# object wrapping ZRX object
        internal unsafe ZcDbEllipse* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            return (ZcDbEllipse*)this.UnmanagedObject.ToPointer();
        }
        // Properties
        public unsafe double EndAngle
        {
            get
            {
                return Module1.pco(GetUnmanagedObject());
            }
        set
            {
                Module1.pcn(GetUnmanagedObject(), value);
            }
        }
        public override unsafe double EndParam
        {
            set
            {
                Interop.Check((int)Module1.pcm(GetUnmanagedObject(), value));
            }
        }
        /// <summary>
        /// Always returns the constant false and does not consult the native object.
        /// </summary>
        public bool IsNull
        {
            get
            {
                return false;
            }
        }
        public unsafe double RadiusRatio
        {
            get
            {
                return Module1.pci(GetUnmanagedObject());
            }
        set
            {
                Module1.pch(GetUnmanagedObject(), value);
            }
        }
        public unsafe double StartAngle
        {
            get
            {
                return Module1.pcg(GetUnmanagedObject());
            }
        set
            {
                Module1.pcf(GetUnmanagedObject(), value);
            }
        }
        public override unsafe double StartParam
        {
            set
            {
                Interop.Check((int)Module1.pce(GetUnmanagedObject(), value));
            }
        }
    };
}
