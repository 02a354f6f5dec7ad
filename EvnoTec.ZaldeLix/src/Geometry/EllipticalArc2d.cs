/*
 * Managed wrapper for a native 2D elliptical arc, with a public Create factory. The intersection,
 * circularity and inside tests without a tolerance read Tolerance.Global and call the overloads
 * that take one.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeEllipArc2d")]
    public sealed partial class EllipticalArc2d : Curve2d
    {
        internal unsafe ZcGeEllipArc2d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeEllipArc2d*)this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// private protected: only derived classes inside this assembly can call this constructor.
        /// </summary>
        private protected EllipticalArc2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static EllipticalArc2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new EllipticalArc2d(unmanagedPointer, autoDelete);
        }

        public Point2d[] IntersectWith(LinearEntity2d line)
        {
            Tolerance tol = Tolerance.Global;
            return this.IntersectWith(line, tol);
        }

        /// <summary>
        /// The answer depends on the global tolerance when the call is made, not when the arc was
        /// created.
        /// </summary>
        public bool IsCircular()
        {
            Tolerance tol = Tolerance.Global;
            return this.IsCircular(tol);
        }

        /// <summary>
        /// Delegates with Tolerance.Global, like the other shortcuts here.
        /// </summary>
        public bool IsInside(Point2d point)
        {
            Tolerance tol = Tolerance.Global;
            return this.IsInside(point, tol);
        }
    }
}
