/*
 * Abstract base for 2D spline wrappers. GetContinuityAtKnot without a tolerance uses
 * Tolerance.Global and calls the overload that takes one.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeSplineEnt2d")]
    public abstract partial class SplineEntity2d : Curve2d
    {
        /// <summary>
        /// private protected: only subclasses in this assembly can build it.
        /// </summary>
        private protected SplineEntity2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Index is passed through unchanged, so any range check happens in the other overload.
        /// </summary>
        public int GetContinuityAtKnot(int index)
        {
            Tolerance tol = Tolerance.Global;
            return this.GetContinuityAtKnot(index, tol);
        }

        internal unsafe ZcGeSplineEnt2d* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeSplineEnt2d*)this.UnmanagedObject.ToPointer();
        }
    }
}
