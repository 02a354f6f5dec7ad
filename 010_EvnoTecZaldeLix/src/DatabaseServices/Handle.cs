using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// The database handle of an object: a 64-bit value unique within its database.
    /// </summary>
    public struct Handle
    {
        private long m_value;

        public Handle(long value)
        {
            m_value = value;
        }

        public Handle(IntPtr value)
        {
            m_value = value.ToInt64();
        }

        public long Value => m_value;
    }
}
