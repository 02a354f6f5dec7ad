namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public partial class AutoConstrainEvaluationCallback
  {
    /// <summary>
    /// Deletes the native callback when this wrapper owns it; either way it lets go of it.
    /// </summary>
    private unsafe void GenDestructor()
    {
      if (m_bAutoDelete && m_pImpObj != null)
      {
        Module1.AutoConstrainEvaluationCallbackDelete(m_pImpObj);
      }
      m_pImpObj = null;
    }
  }
}
