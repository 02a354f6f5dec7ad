namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public abstract partial class ActionsToEvaluateCallback
  {
    /// <summary>
    /// Deletes the native callback when this wrapper owns it; either way it lets go of it.
    /// </summary>
    private unsafe void ReleaseUnmanaged()
    {
      if (this.m_bAutoDelete && this.m_pImpObj != null)
      {
        Module1.ActionsToEvaluateCallbackDelete(this.m_pImpObj);
      }
      this.m_pImpObj = null;
    }
  }
}
