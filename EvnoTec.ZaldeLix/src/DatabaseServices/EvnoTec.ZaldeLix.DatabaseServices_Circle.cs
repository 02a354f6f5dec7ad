/*
 * Wraps a native circle object and exposes its radius and thickness as properties. Circumference
 * and diameter are not stored: they are computed from the radius when read and converted back into
 * a radius when written. Every property reaches the native object through the same pointer cast.
 */
using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbCircle")]
    public class Circle : Curve
    {
        protected internal Circle(System.IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
            
        }

        /// <summary>
        /// Turns the wrapped handle into the native circle pointer that each property passes to the
        /// native calls.
        /// </summary>
        internal unsafe ZcDbCircle* GetUnmanagedObject() {
            if (this == null) return null;
            return (ZcDbCircle*)this.UnmanagedObject.ToPointer();
        }

        public unsafe double Circumference
        {
            // Example: a radius of 1 reads as a circumference of 2π, about 6.283. Writing 6.283
            // stores a radius of about 1.
            get { return ZcDbCircle.ZcDbCircle_radius(this.GetUnmanagedObject()) * 2.0 * Math.PI; }
            set { ZcDbCircle.ZcDbCircle_setRadius(this.GetUnmanagedObject(), value / (2.0 * Math.PI)); }
        }

        public unsafe double Diameter
        {
            get { return ZcDbCircle.ZcDbCircle_radius(this.GetUnmanagedObject()) * 2.0; }
            // Example: writing a diameter of 10 stores a radius of 5, and a radius of 5 reads back
            // as a diameter of 10.
            set { ZcDbCircle.ZcDbCircle_setRadius(this.GetUnmanagedObject(), value * 0.5); }
        }

        public unsafe double Radius
        {
            get { return ZcDbCircle.ZcDbCircle_radius(this.GetUnmanagedObject()); }
            set { ZcDbCircle.ZcDbCircle_setRadius(this.GetUnmanagedObject(), value); }
        }

        public unsafe double Thickness
        {
            get { return ZcDbCircle.ZcDbCircle_thickness(this.GetUnmanagedObject()); }
            set { ZcDbCircle.ZcDbCircle_setThickness(this.GetUnmanagedObject(), value); }
        }
    }
}
