/*
 * Wraps a native 2d curve-curve intersector; the Set overloads here supply Tolerance.Global and
 * hand off to the matching overloads that take an explicit tolerance.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Runtime.CompilerServices;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcGeCurveCurveInt2d")]
    public sealed partial class CurveCurveIntersector2d : Entity2d
    {
        internal unsafe ZcGeCurveCurveInt2d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeCurveCurveInt2d*) this.UnmanagedObject.ToPointer();
        }

        public CurveCurveIntersector2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static CurveCurveIntersector2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new CurveCurveIntersector2d(unmanagedPointer, autoDelete);
        }

        /// <summary>
        /// range1 goes with curve1 and range2 with curve2, passed on unchanged in that order.
        /// </summary>
        public void Set(Curve2d curve1, Curve2d curve2, Interval range1, Interval range2)
        {
            Tolerance tol = Tolerance.Global;
            this.Set(curve1, curve2, range1, range2, tol);
        }

        /// <summary>
        /// Without ranges this forwards to the three-argument tolerance overload rather than the
        /// ranged one.
        /// </summary>
        public void Set(Curve2d curve1, Curve2d curve2)
        {
            Tolerance tol = Tolerance.Global;
            this.Set(curve1, curve2, tol);
        }
    }
}
