/*
 * Attribute placed on a method to record one OpenMode, which the OpenMode property reads back; a
 * method can carry at most one, and overrides inherit it.
 */
using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [AttributeUsage(
        AttributeTargets.Method,
        AllowMultiple=false,
        Inherited=true)]
    public sealed class OpenModeAttribute : Attribute
    {
        private OpenMode m_mode;
        public OpenModeAttribute(OpenMode mode)
        {
            m_mode = mode;
        }
        public OpenMode OpenMode
        {
            get
            {
                return m_mode;
            }
        }
    }
}
