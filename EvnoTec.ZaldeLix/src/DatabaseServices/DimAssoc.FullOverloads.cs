using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  // The members of DimAssoc (DimAssoc.cs) that its shorter overloads call, each forwarded to the
  // native dimension association.
  public sealed partial class DimAssoc
  {
    /// <summary>
    /// These forward to the native association, and a failing status throws.
    /// </summary>
    public unsafe void AddToDimensionReactor(bool isAdd) =>
      Interop.Check((int)Module1.DimAssocAddToDimensionReactor(GetUnmanagedObject(), isAdd));

    public unsafe void RemoveAssociativity(bool force) =>
      Interop.Check((int)Module1.DimAssocRemoveAssociativity(GetUnmanagedObject(), force));

    public unsafe void RemovePointRef(bool force) =>
      Interop.Check((int)Module1.DimAssocRemovePointRef(GetUnmanagedObject(), force));

    public unsafe void UpdateDimension(bool update, bool skipReactors) =>
      Interop.Check((int)Module1.DimAssocUpdateDimension(GetUnmanagedObject(), update, skipReactors));

    /// <summary>
    /// Only the raw id values are passed, in locals whose addresses hold just for the native call.
    /// </summary>
    public unsafe void Post(ObjectId dimId, ObjectId dimAssocId, bool isActive)
    {
      ZcDbObjectId dim = new ZcDbObjectId { m_val = dimId.m_id };
      ZcDbObjectId dimAssoc = new ZcDbObjectId { m_val = dimAssocId.m_id };
      Interop.Check((int)Module1.DimAssocPost(GetUnmanagedObject(), &dim, &dimAssoc, isActive));
    }
  }
}
