/*
 * Attribute that tags a property, field, parameter or return value with one Type, which ObjectType
 * reads back; a target can carry at most one, and overriding members inherit it.
 */
using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [AttributeUsage(
        AttributeTargets.Property
            | AttributeTargets.Field
            | AttributeTargets.Parameter
            | AttributeTargets.ReturnValue,
        AllowMultiple = false,
        Inherited = true)]
    public sealed class ObjectTypeAttribute : Attribute
    {
        private Type m_type = null;
        public ObjectTypeAttribute(Type type)
        {
            m_type = type;
        }
        public Type ObjectType
        {
            get
            {
                return m_type;
            }
        }
    }
}
