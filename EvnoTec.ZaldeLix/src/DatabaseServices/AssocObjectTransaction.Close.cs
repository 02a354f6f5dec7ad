namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class AssocObjectTransaction
    {
        /// <summary>
        /// Closes the native objects the transaction holds open, once.
        /// </summary>
        private unsafe void zme()
        {
            foreach (System.IntPtr pObject in m_IntPtrs)
            {
                Module1.AssocObjectTransactionClose((ZcDbObject*)pObject.ToPointer());
            }
            m_IntPtrs.Clear();
        }
    }
}
