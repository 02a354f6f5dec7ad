namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public abstract partial class AssocVariableCallback
  {
    /// <summary>
    /// Releases the native callback once.
    /// </summary>
    private unsafe void ReleaseUnmanaged()
    {
      if (this.m_pImpObj != null)
      {
        Module1.AssocVariableCallbackRelease(this.m_pImpObj);
        this.m_pImpObj = null;
      }
    }
  }
}
