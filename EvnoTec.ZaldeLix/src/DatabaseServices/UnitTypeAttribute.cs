/*
 * Attribute that tags one field, property, return value or parameter with a single UnitType value,
 * readable back through UnitType; it is inherited and not repeatable.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.ReturnValue | AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
    public sealed class UnitTypeAttribute : Attribute
    {
        private UnitType m_flags;

        public UnitTypeAttribute(UnitType flags)
        {
            m_flags = flags;
        }

        public UnitType UnitType
        {
            get
            {
                return m_flags;
            }
        }
    }
}
