/*
 * Managed wrapper for a native cone surface, with a public Create factory over a private
 * constructor. The overloads without a tolerance take Tolerance.Global and delegate to the
 * overloads that accept one.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
    [Wrapper("ZcGeCone")]
    public sealed partial class Cone : Surface
    {
        internal unsafe ZcGeCone* GetUnmanagedObject()
        {
            if (this == null)
            {
                return null;
            }
            return (ZcGeCone*)this.UnmanagedObject.ToPointer();
        }

        private Cone(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static Cone Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new Cone(unmanagedPointer, autoDelete);
        }

        /// <summary>
        /// Reads Tolerance.Global at call time, so later changes to it affect the result.
        /// </summary>
        public Point3d[] IntersectWith(LinearEntity3d linearEntity)
        {
            Tolerance tol = Tolerance.Global;
            return this.IntersectWith(linearEntity, tol);
        }

        public bool IsClosed()
        {
            Tolerance tol = Tolerance.Global;
            return this.IsClosed(tol);
        }
    }
}
