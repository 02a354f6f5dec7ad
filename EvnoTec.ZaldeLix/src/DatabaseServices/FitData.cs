/*
 * A value type holding a spline's fit description: degree, fit points, fit tolerance, start and
 * end tangents, knot parameterization and periodic flag. The fields are internal and filled within
 * the assembly. Each public setter accepts only the value already held and throws on any other, so
 * the properties cannot change the data. IsEqualTo compares degree and the tangent flag exactly,
 * the fit tolerances to within 1E-15, and the tangents with the caller's tolerance. It compares
 * fit points with a tolerance built from this instance's own fit tolerance.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using EvnoTec.ZaldeLix.Geometry;

    public struct FitData
    {
        internal int degree;
        internal Vector3d endTangent;
        internal Point3dCollection fitPoints;
        internal double fitTolerance;
        internal Vector3d startTangent;
        internal bool tangentsExist;
        internal KnotParameterizationEnum knotParam;
        internal bool periodic;

        /// <summary>
        /// A default FitData has a null fitPoints field. init gives it an empty collection, which
        /// GetFitPoints then returns.
        /// </summary>
        internal void init()
        {
            this.fitPoints = new Point3dCollection();
        }

        public Point3dCollection GetFitPoints() => 
            this.fitPoints;

        public override int GetHashCode() => 
            base.GetHashCode();

        public bool IsEqualTo(FitData other, Tolerance tolerance)
        {
            if (this.degree == other.degree && this.tangentsExist == other.tangentsExist)
            {
                double toleranceDelta = this.fitTolerance - other.fitTolerance;
                // The fit tolerances must agree to within 1E-15 either way, with both bounds
                // strict. For example, 0.001 against 0.0011 differs by 1E-4 and fails.
                if (toleranceDelta < 1E-15 && toleranceDelta > -1E-15)
                {
                    double tolerance2;
                    Vector3d startT = other.startTangent;
                    if (this.startTangent.IsEqualTo(startT, tolerance))
                    {
                        Vector3d endT = other.endTangent;
                        if (endTangent.IsEqualTo(endT, tolerance))
                        {
                            // Both Tolerance arguments are set to this instance's fitTolerance, so
                            // the caller's tolerance governs only the tangent checks. Swapping the
                            // operands can change the outcome only within the 1E-15 gap already
                            // allowed between the two fit tolerances.
                            tolerance2 = this.fitTolerance;
                            if (Point3dCollection.IsEqualTo(this.fitPoints, other.fitPoints, new Tolerance(tolerance2, tolerance2)))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        public bool IsEqualTo(FitData other) => 
            this.IsEqualTo(other, Tolerance.Global);

        public static bool operator ==(FitData a, FitData b) => 
            a.IsEqualTo(b, Tolerance.Global);

        public static bool operator !=(FitData a, FitData b) => 
            !a.IsEqualTo(b, Tolerance.Global);

        public int Degree
        {
            get => 
                this.degree;
            set
            {
                // Assigning the value already held does nothing; any other value throws. The
                // setters below follow the same rule.
                if (value != this.degree)
                {
                    throw new EvnoTec.ZaldeLix.Runtime.Exception();
                }
            }
        }

        public Vector3d EndTangent
        {
            get => 
                this.endTangent;
            set
            {
                if (value != this.endTangent)
                {
                    throw new EvnoTec.ZaldeLix.Runtime.Exception();
                }
            }
        }

        public double FitTolerance
        {
            get => 
                this.fitTolerance;
            set
            {
                // This is an exact double comparison, so even a value within 1E-15 of the current
                // tolerance throws.
                if (value != this.fitTolerance)
                {
                    throw new EvnoTec.ZaldeLix.Runtime.Exception();
                }
            }
        }

        public Vector3d StartTangent
        {
            get => 
                this.startTangent;
            set
            {
                if (value != this.startTangent)
                {
                    throw new EvnoTec.ZaldeLix.Runtime.Exception();
                }
            }
        }

        public bool TangentsExist
        {
            get => 
                this.tangentsExist;
            set
            {
                if (value != this.tangentsExist)
                {
                    throw new EvnoTec.ZaldeLix.Runtime.Exception();
                }
            }
        }

        public KnotParameterizationEnum KnotParam
        {
            get => 
                this.knotParam;
            set
            {
                if (value != this.knotParam)
                {
                    throw new EvnoTec.ZaldeLix.Runtime.Exception();
                }
            }
        }

        public bool Periodic
        {
            get => 
                this.periodic;
            set
            {
                if (value != this.periodic)
                {
                    throw new EvnoTec.ZaldeLix.Runtime.Exception();
                }
            }
        }
    }
}
