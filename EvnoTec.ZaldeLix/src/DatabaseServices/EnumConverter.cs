/*
 * Subclasses the framework EnumConverter without changing its behaviour; the constructor only
 * passes the enum type to the base.
 */
using System;
using EvnoTec.ZaldeLix.ComponentModel;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public class EnumConverter : System.ComponentModel.EnumConverter
    {
        static EnumConverter()
        {
        }
        public EnumConverter(Type type) : base(type)
        {
        }
    };
}
