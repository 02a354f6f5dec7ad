using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Provides the user-definable properties associated with
    /// the Revolve operation. Provides a fluent programming interface
    /// (class RevolveOptionsBuilder) for creating instances of the RevolveOptions class
    /// </summary>
    public class RevolveOptionsBuilder
    {
        RevolveOptions m_value;
        /// <summary>
        /// Copies the argument so the builder never shares state with the caller.
        /// </summary>
        public RevolveOptionsBuilder(RevolveOptions value)
        {
            m_value = new RevolveOptions(value);
        }
        public RevolveOptionsBuilder()
        {
            m_value = new RevolveOptions();
        }
        /// <summary>
        /// Each call yields an independent copy of the held options.
        /// </summary>
        public RevolveOptions ToRevolveOptions()
        {
            return new RevolveOptions(m_value);
        }

        public bool CloseToAxis
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_value.CloseToAxis; }
            
        }
        /// <summary>
        /// Read-only view; no member here changes the held options.
        /// </summary>
        public double DraftAngle
        {
            get { return m_value.DraftAngle; }
        }
        public double TwistAngle
        {
            get { return m_value.TwistAngle; }
        }
    }
}
