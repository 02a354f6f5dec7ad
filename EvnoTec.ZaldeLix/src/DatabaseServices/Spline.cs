/*
 * Wraps a native spline, passing rebuild, control point removal and reads and writes of the spline
 * type to native calls on the pointer from the base wrapper.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcDbSpline")]
    public class Spline : Curve
    {
        internal unsafe ZcDbSpline* GetUnmanagedObject()
        {
            if (null == this)
            {
                return null;
            }
            return (ZcDbSpline*) base.UnmanagedObject.ToPointer();
        }

        protected internal Spline(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// The native status is returned as an ErrorStatus value rather than checked or thrown, so
        /// callers must inspect it.
        /// </summary>
        public unsafe ErrorStatus Rebuild(int degree, int numCtrlPts) =>
            ((ErrorStatus) Module1.rnd(this.GetUnmanagedObject(), degree, numCtrlPts));

        public unsafe ErrorStatus RemoveControlPointAt(int index) =>
            ((ErrorStatus) Module1.rnc(this.GetUnmanagedObject(), index));

        public void UpdateFitData()
        {
            throw new EvnoTec.ZaldeLix.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// This is a constant false for every Spline instance.
        /// </summary>
        public bool IsNull =>
            false;

        public unsafe SplineType Type
        {
            get => 
                ((SplineType) Module1.rmq(this.GetUnmanagedObject()));
            set
            {
                // The managed SplineType is cast to the global native SplineType of the same name,
                // so the two enums must keep matching numeric values.
                Module1.rmp(this.GetUnmanagedObject(), (global::SplineType) value);
            }
        }
    }
}
