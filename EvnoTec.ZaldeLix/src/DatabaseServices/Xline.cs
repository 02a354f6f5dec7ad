/*
 * Managed wrapper for a native infinite construction line exposed as a curve, adding a second
 * point derived from the base point and the unit direction so callers can describe the line by two
 * points.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.ComponentModel;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<Xline>))]
    [Wrapper("ZcDbXline")]
    public partial class Xline : Curve
    {
        internal unsafe ZcDbXline* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcDbXline*)this.UnmanagedObject.ToPointer();
        }

        protected internal Xline(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// The getter returns the point one unit along the direction, e.g. base (1,2,0) with
        /// direction (0,1,0) gives (1,3,0); the setter leaves BasePoint unchanged and hands the
        /// vector from it to the new point to UnitDir.
        /// </summary>
        [Category("Geometry")]
        public Point3d SecondPoint
        {
            get
            {
                Vector3d unitDir = this.UnitDir;
                return this.BasePoint + unitDir;
            }
            set
            {
                Vector3d vectorValue = value - this.BasePoint;
                this.UnitDir = vectorValue;
            }
        }
    }
}
