/*
 * Holds a Matrix2d value and hands it back, with read-only element access by row and column.
 */
namespace EvnoTec.ZaldeLix.Geometry
{
    using System.Runtime.CompilerServices;

    public class Matrix2dBuilder
    {
        private Matrix2d m_value;

        public Matrix2dBuilder(Matrix2d value)
        {
            this.m_value = value;
        }

        /// <summary>
        /// Leaves m_value at the default Matrix2d.
        /// </summary>
        public Matrix2dBuilder()
        {
        }

        public Matrix2d ToMatrix2d()
        {
            return this.m_value;
        }

        /// <summary>
        /// IndexerName makes other .NET languages see this indexer as ElementAt.
        /// </summary>
        [IndexerName("ElementAt")]
        public double this[int i, int j]
        {
            get
            {
                return this.m_value[i, j];
            }
        }
    }
}
