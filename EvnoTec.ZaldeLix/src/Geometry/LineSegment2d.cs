/*
 * Wraps a native ZcGeLineSeg2d as a LinearEntity2d. The constructor is private, so outside code
 * obtains instances through the static Create factory.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeLineSeg2d")]
    public sealed partial class LineSegment2d : LinearEntity2d
    {
        internal unsafe ZcGeLineSeg2d* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            else
                return (ZcGeLineSeg2d*)this.UnmanagedObject.ToPointer();
        }

        private LineSegment2d(IntPtr unmanagedPointer, bool autoDelete)
          : base(unmanagedPointer, autoDelete)
        {
        }

        public static LineSegment2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new LineSegment2d(unmanagedPointer, autoDelete);
        }

        public double GetSegmentLength(double fromParameter, double toParameter)
        {
            // Tolerance.Global is read at call time, and both parameters go unchanged to the
            // overload that takes an explicit tolerance.
            Tolerance globalTol = Tolerance.Global;

            return GetSegmentLength(fromParameter, toParameter, globalTol);
        }
    }
}
