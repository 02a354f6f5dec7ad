namespace EvnoTec.ZaldeLix.DatabaseServices
{
  internal sealed partial class ImpActionsToEvaluateCallback
  {
    public override unsafe void NeedsToEvaluate(ObjectId objectId, AssocStatus newStatus, bool ownedActionsAlso)
    {
      ZcDbObjectId id = new ZcDbObjectId { m_val = objectId.m_id };
      // The status goes as its integer value, and the id as a local valid only during the call.
      Module1.ActionsToEvaluateCallbackNeedsToEvaluate(GetUnmanagedObject(), &id, (int)newStatus, ownedActionsAlso);
    }
  }
}
