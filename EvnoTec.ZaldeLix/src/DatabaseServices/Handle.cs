using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// The database handle of an object: a 64-bit value unique within its database.
    /// </summary>
    public struct Handle
    {
        internal long m_Value;

        public Handle(IntPtr value)
        {
            m_Value = value.ToInt64();
        }
    }
}
