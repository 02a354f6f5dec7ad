/*
 * Abstract base for 3D spline wrappers. The shortcut GetContinuityAtKnot supplies Tolerance.Global
 * to the overload that accepts a tolerance.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeSplineEnt3d")]
    public abstract partial class SplineEntity3d : Curve3d
    {
        internal unsafe ZcGeSplineEnt3d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeSplineEnt3d*)this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// private protected: limited to subclasses within this assembly.
        /// </summary>
        private protected SplineEntity3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// i is passed through unchecked to the tolerance overload.
        /// </summary>
        public int GetContinuityAtKnot(int i)
        {
            Tolerance tol = Tolerance.Global;
            return this.GetContinuityAtKnot(i, tol);
        }
    }
}
