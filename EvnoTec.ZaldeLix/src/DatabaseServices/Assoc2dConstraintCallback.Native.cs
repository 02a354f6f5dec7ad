namespace EvnoTec.ZaldeLix.DatabaseServices
{
  // The wrapping of a native constraint callback (Assoc2dConstraintCallback.cs) and its release.
  public partial class Assoc2dConstraintCallback
  {
    internal unsafe Assoc2dConstraintCallback(ZcDbAssoc2dConstraintCallback* unmanagedObjPtr, bool autoDelete)
    {
      m_pImpObj = unmanagedObjPtr;
      m_bAutoDelete = autoDelete;
    }

    /// <summary>
    /// Deletes the native callback when this wrapper owns it; either way it lets go of it.
    /// </summary>
    private unsafe void GenDestructor()
    {
      if (m_bAutoDelete && m_pImpObj != null)
      {
        Module1.Assoc2dConstraintCallbackDelete(m_pImpObj);
      }
      m_pImpObj = null;
    }
  }
}
