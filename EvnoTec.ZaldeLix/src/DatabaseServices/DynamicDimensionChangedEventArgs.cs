/*
 * Holds an index and a double value. Both are fixed at construction and exposed read-only through
 * Index and Value.
 */
using System;
using System.Runtime;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed  class DynamicDimensionChangedEventArgs
    {
        private int m_iIndex;
        private double m_dValue;
        /// <summary>
        /// Stores both arguments as given, with no range check, so a negative index or a NaN value
        /// is kept unchanged.
        /// </summary>
        public DynamicDimensionChangedEventArgs(Int32 index, double value)
        {
            m_iIndex = index;
            m_dValue = value;
        }
        public int Index
        {
            get
            {
                return m_iIndex;
            }
        }
        public double Value
        {
            get
            {
                return m_dValue;
            }
        }
    }
}
