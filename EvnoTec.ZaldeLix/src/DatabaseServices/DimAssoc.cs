/*
 * Adds convenience overloads to a native dimension association wrapper. Each shorter overload
 * forwards to a fuller overload of the same name, supplying true for the omitted flag, or false
 * for the second argument of UpdateDimension.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;

  [Wrapper("ZcDbDimAssoc")]
  public sealed partial class DimAssoc : DBObject
  {
    internal unsafe ZcDbDimAssoc* GetUnmanagedObject() => this == null ? null : (ZcDbDimAssoc*) this.UnmanagedObject.ToPointer();

    protected internal DimAssoc(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    public void AddToDimensionReactor() => this.AddToDimensionReactor(true);

    public void RemoveAssociativity() => this.RemoveAssociativity(true);

    public void RemovePointRef() => this.RemovePointRef(true);

    public void UpdateDimension(bool update) => this.UpdateDimension(update, false);

    /// <summary>
    /// Chains through the one-argument overload, so it ends up calling UpdateDimension(true,
    /// false).
    /// </summary>
    public void UpdateDimension() => this.UpdateDimension(true);

    public void Post(ObjectId dimId, ObjectId dimAssocId) => this.Post(dimId, dimAssocId, true);
  }
}
