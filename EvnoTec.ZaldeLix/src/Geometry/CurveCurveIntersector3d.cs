/*
 * Wraps a native 3d curve-curve intersector; its Set overloads supply Tolerance.Global and hand
 * off to overloads taking an explicit tolerance, passing a plane normal along with the curves.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Runtime.CompilerServices;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcGeCurveCurveInt3d")]
    public sealed partial class CurveCurveIntersector3d : Entity3d
    {
        internal unsafe ZcGeCurveCurveInt3d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeCurveCurveInt3d*) this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// The constructor is internal, so code outside the assembly gets instances through Create.
        /// </summary>
        internal CurveCurveIntersector3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static CurveCurveIntersector3d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new CurveCurveIntersector3d(unmanagedPointer, autoDelete);
        }

        public void Set(Curve3d curve1, Curve3d curve2, Interval range1, Interval range2, Vector3d planeNormal)
        {
            Tolerance tol = Tolerance.Global;
            this.Set(curve1, curve2, range1, range2, planeNormal, tol);
        }

        /// <summary>
        /// Omits the ranges and forwards to the tolerance overload with the curves and normal only.
        /// </summary>
        public void Set(Curve3d curve1, Curve3d curve2, Vector3d planeNormal)
        {
            Tolerance tol = Tolerance.Global;
            this.Set(curve1, curve2, planeNormal, tol);
        }
    }
}
