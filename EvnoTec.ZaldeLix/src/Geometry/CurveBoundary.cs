/*
 * Wraps a native curve boundary in a disposable managed object and lets a whole CurveBoundaryData
 * contour be pushed into it in one assignment.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System;
    using System.Runtime.CompilerServices;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcGeCurveBoundary")]
    public sealed partial class CurveBoundary : DisposableWrapper, ICloneable
    {
        internal unsafe ZcGeCurveBoundary* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeCurveBoundary*) this.UnmanagedObject.ToPointer();
        }

        protected CurveBoundary(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        internal static CurveBoundary Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new CurveBoundary(unmanagedPointer, autoDelete);
        }

        /// <summary>
        /// The property has only a setter, so a contour can be written through it but not read
        /// back.
        /// </summary>
        public CurveBoundaryData Contour
        {
            set
            {
                bool flag = value.orientation2d;
                // Fields go to Set as count, 3d curves, 2d curves, 3d flag, 2d flag; numElements
                // is passed as stored, not taken from the array lengths.
                this.Set(value.numElements, value.curve3ds, value.curve2ds, value.orientation3d, flag);
            }
        }
    }
}
