namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using EvnoTec.ZaldeLix.Runtime;

  /// <summary>
  /// Base for dimension style overrules; the id filter is sealed here so derived classes cannot
  /// replace it.
  /// </summary>
  [Wrapper("ZcDbDimensionStyleOverrule")]
  public abstract class DimensionStyleOverrule : Overrule
  {
    internal DimensionStyleOverrule(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe ZcDbDimensionStyleOverrule* GetUnmanagedObject() => this == null ? null : (ZcDbDimensionStyleOverrule*) this.UnmanagedObject.ToPointer();

    /// <summary>Sets a filter that allows the overrule to process only specified objects.</summary>
    /// 
    /// <param name="ids">An array of ObjectId objects.</param>
    public sealed override unsafe void SetIdFilter(ObjectId[] ids) => Module1.iex((iz*) this.GetUnmanagedObject(), ids);
  }
}
