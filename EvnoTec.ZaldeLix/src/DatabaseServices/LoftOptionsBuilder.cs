/*
 * Holds one LoftOptions value and exposes its settings read-only. Each constructor builds a fresh
 * LoftOptions, either default or from the given one. ToLoftOptions builds another fresh one from
 * the held value, so callers never receive the held instance itself. Every property getter reads
 * the matching member of that held value, and no member here changes it after construction.
 */
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Provides the user-definable properties associated with
    /// the Loft operation.
    /// Provides a fluent programming interface (class LoftOptionsBuilder)for
    /// creating instances of the LoftOptions class.
    /// </summary>
    public class LoftOptionsBuilder
    {
        /// <summary>
        /// Set once in a constructor and only read afterwards.
        /// </summary>
        LoftOptions m_value;
        /// <summary>
        /// Wraps a new LoftOptions constructed from value instead of storing the caller's object.
        /// </summary>
        public LoftOptionsBuilder(LoftOptions value)
        {
            m_value = new LoftOptions(value);
        }
        public LoftOptionsBuilder()
        {
            m_value = new LoftOptions();
        }
        /// <summary>
        /// Constructs a new instance on each call, so two calls return two distinct objects.
        /// </summary>
        public LoftOptions ToLoftOptions()
        {
            return new LoftOptions(m_value);
        }

        public LoftOptionsNormalOption NormalOption
        {
            get { return m_value.NormalOption; }
        }
        public bool AlignDirection
        {
            // MarshalAs U1 makes this bool cross to native callers as one byte; the other bool
            // getters here do the same.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_value.AlignDirection; }
            
        }
        public bool ArcLengthParam
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_value.ArcLengthParam; }
            
        }
        public bool Closed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_value.Closed; }
            
        }
        public bool NoTwist
        {
           [return: MarshalAs(UnmanagedType.U1)]
           get { return m_value.NoTwist; }
            
        }
        public bool Ruled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_value.Ruled; }
            
        }
        public bool Simplify
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_value.Simplify; }
            
        }
        public bool VirtualGuide
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_value.VirtualGuide; }
            
        }

        public double DraftEnd
        {
            get { return m_value.DraftEnd; }
        }
        public double DraftStart
        {
            get { return m_value.DraftStart; }
        }
        public double DraftStartMag
        {
            get { return m_value.DraftStartMag; }
        }
        public double DraftEndMag
        {
            get { return m_value.DraftEndMag; }
        }
    }
}
