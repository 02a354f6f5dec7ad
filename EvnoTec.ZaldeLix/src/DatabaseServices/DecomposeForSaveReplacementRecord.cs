/*
 * Describes one replacement scheduled at save time, naming the replacement either by ObjectId or
 * by DBObject, together with a flag for exchanging xdata.
 */
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Scheduled replacement records used for save time replacement
  /// </summary>
  public struct DecomposeForSaveReplacementRecord
  {
    #region fields

    internal bool m_exchangeXData;

    internal DBObject m_replace;

    internal ObjectId m_replaceId;

    #endregion

    #region constructors

    /// <summary>
    /// Chaining to this() zeroes every field first, so after this constructor ReplacementObject
    /// stays null and only ReplacementId carries a value; the DBObject constructor leaves
    /// ReplacementId at its default instead.
    /// </summary>
    public DecomposeForSaveReplacementRecord(ObjectId replacement, [MarshalAs(UnmanagedType.U1)] bool exchangeXData) : this()
    {
      m_exchangeXData = exchangeXData;
      m_replaceId = replacement;
    }

    public DecomposeForSaveReplacementRecord(DBObject replacement, [MarshalAs(UnmanagedType.U1)] bool exchangeXData) : this()
    {
      m_exchangeXData = exchangeXData;
      m_replace = replacement;
    }
    #endregion

    #region public methods

    public bool ExchangeXData
    {
      // Marshals the flag as a one-byte value across the unmanaged boundary.
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_exchangeXData; }
    }

    public DBObject ReplacementObject
    {
      get { return m_replace; }
    }

    public ObjectId ReplacementId
    {
      get { return m_replaceId; }
    }
    #endregion
  }
}
