using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Provides the user-definable properties associated with
    /// the Sweep operation.
    /// Provides a fluent programming interface (class SweepOptionsBuilder)
    /// for creating instances of the SweepOptions class.
    /// </summary>
    public class SweepOptionsBuilder
    {
        SweepOptions m_value;
        /// <summary>
        /// Copies the argument so later changes by the caller are not seen here.
        /// </summary>
        public SweepOptionsBuilder(SweepOptions value)
        {
            m_value = new SweepOptions(value);
        }
        public SweepOptionsBuilder()
        {
            m_value = new SweepOptions();
        }
        /// <summary>
        /// Each call returns a fresh copy, so results from earlier calls are unaffected by later
        /// ones.
        /// </summary>
        public SweepOptions ToSweepOptions()
        {
            return new SweepOptions(m_value);
        }

        /// <summary>
        /// All members below only read the held options; the builder has no setters.
        /// </summary>
        public SweepOptionsAlignOption Align
        {
            get { return m_value.Align; }
        }
        public double AlignAngle
        {
            get { return m_value.AlignAngle; }
        }
        public bool AlignStart
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_value.AlignStart; }
            
        }
        public bool Bank
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_value.Bank; }
            
        }
        public bool CheckIntersections
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_value.CheckIntersections; }
            
        }
        public double DraftAngle
        {
            get { return m_value.DraftAngle; }
        }
        public double EndDraftDist
        {
            get { return m_value.EndDraftDist; }
        }
        public double ScaleFactor
        {
            get { return m_value.ScaleFactor; }
        }
        public double StartDraftDist
        {
            get { return m_value.StartDraftDist; }
        }
        public double TwistAngle
        {
            get { return m_value.TwistAngle; }
        }

        /// <summary>
        /// Point3d is a struct, so the caller gets a copy and cannot change the held options
        /// through it.
        /// </summary>
        public Point3d BasePoint
        {
            get { return m_value.BasePoint; }
        }

        /// <summary>
        /// Specifies a transformation (Matrix3d) to apply to the path entity
        /// as a rigid body before sweeping the defined profile along it. 
        /// </summary>
        public Matrix3d PathEntityTransform
        {
            get { return m_value.PathEntityTransform; }
        }

        /// <summary>
        /// Returned by value like PathEntityTransform; changes to the result do not reach the held
        /// options.
        /// </summary>
        public Matrix3d SweepEntityTransform
        {
            get { return m_value.SweepEntityTransform; }
        }
    }
}
