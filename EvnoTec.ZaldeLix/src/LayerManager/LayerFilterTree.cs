/*
 * Pairs a root filter with a current one; the fields are internal, so only code inside the
 * assembly can change them after construction, and neither argument is checked for null.
 */
namespace EvnoTec.ZaldeLix.LayerManager
{
    public struct LayerFilterTree
    {
        internal LayerFilter m_current;

        internal LayerFilter m_root;

        public LayerFilterTree(LayerFilter  root, LayerFilter  current)
        {
            this.m_current = current;
            this.m_root = root;
        }

        public LayerFilter Current
        {
            get
            {
                return this.m_current;
            }
        }

        public LayerFilter Root
        {
            get
            {
                return this.m_root;
            }
        }
    }
}
