namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for ZcDbBlockTagPropertyDescriptor::UnitsType
  /// </summary>
  public enum UnitsType : int
  {
    /// <summary>
    /// Values run from 0 to 3 in this order, and TagUnitsType must stay in step with them.
    /// </summary>
    NoUnits = 0,
    Angular,
    Distance,
    Area
  }
  /// <summary>
  /// Managed wrapper for ZcDbBlockTagPropertyDescriptor::UnitsType
  /// </summary>
  public enum TagUnitsType : int
  {
    /// <summary>
    /// Cast to and from the native units type by number, so these must stay in the same order as
    /// UnitsType.
    /// </summary>
    NoUnits = 0,
    Angular,
    Distance,
    Area
  }
}

namespace EvnoTec.ZaldeLix.LayerManager
{
  /// <summary>
  /// Managed wrapper for the DialogResult enumeration
  /// </summary>
  public enum DialogResult : int
  {
    /// <summary>
    /// OK is 0, Cancel is 1 and UseDefault is 2, taken from declaration order.
    /// </summary>
    OK,
    Cancel,
    UseDefault
  }
}
