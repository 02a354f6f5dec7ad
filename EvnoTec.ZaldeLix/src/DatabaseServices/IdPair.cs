/*
 * Holds one entry of an id mapping: a source key, its mapped value, and three flags that tell
 * whether the object was cloned, whether it is primary and whether its owner was translated. The
 * explicit layout fixes the unmanaged byte positions, equality compares all five members, and
 * ToString writes them in a fixed text pattern.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.DatabaseServices;
using ZcDbObjectIdAPI;
using ZcDbObjectId = System.IntPtr; //IntegralAPI.ZdbObjectId

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// As defined in ObjectARX
  /// </summary>
  /// <remarks>
  /// An IdPair describes the object ID associated with a DwgDatabase object. 
  /// Unlike an ObjectId, an ObjectIdPair identifies a specific database. 
  /// This is important for cloning operations in which two different databases 
  /// (the source database and target database) are paired for handling cloning. 
  /// An IdPair contains the following members
  /// </remarks>
  [StructLayout(LayoutKind.Explicit, Pack = 8), Wrapper("ZcDbIdPair")]
  public struct IdPair
  {
    #region private memebers

    /// <summary>
    /// The key starts at byte 0 and the value at byte 8, so each ObjectId is given an 8-byte slot.
    /// </summary>
    [FieldOffset(0)]
    internal ObjectId m_Key;

    [FieldOffset(0 + sizeof(ulong))]
    internal ObjectId m_Value;

    /// <summary>
    /// The three flags take single bytes at offsets 16, 17 and 18 in the order cloned, owner
    /// translated, primary, which differs from the constructor's parameter order.
    /// </summary>
    [FieldOffset(0 + sizeof(ulong) * 2)]
    internal bool m_IsCloned;

    [FieldOffset(0 + sizeof(ulong) * 2 + 1)]
    internal bool m_IsOwnerXlated;

    [FieldOffset(0 + sizeof(ulong) * 2 + 2)]
    internal bool m_IsPrimary;

    #endregion 

    #region constructors

    /// <summary>
    /// Arguments come in the order cloned, primary, owner translated; passing them in field-layout
    /// order would swap the primary flag and the owner-translated flag.
    /// </summary>
    public IdPair(ObjectId key, ObjectId value, 
      [MarshalAs(UnmanagedType.U1)]
      bool isCloned, 
      [MarshalAs(UnmanagedType.U1)]
      bool isPrimary, 
      [MarshalAs(UnmanagedType.U1)]
      bool isOwnerTranslated)
    {
      m_Key = key;
      m_Value = value;
      m_IsCloned = isCloned;
      m_IsPrimary = isPrimary;
      m_IsOwnerXlated = isOwnerTranslated;
    }

    #endregion
    
    #region overridden methods

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator == (IdPair a, IdPair b)
    {
      // Two pairs are equal only when the key, the value and all three flags match.
      return
        a.m_Key == b.m_Key && a.m_Value == b.m_Value
        && a.m_IsCloned == b.m_IsCloned
        && a.m_IsPrimary == b.m_IsPrimary
        && a.m_IsOwnerXlated == b.m_IsOwnerXlated;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(IdPair a, IdPair b)
    {
      return !(a == b);
    }

    public string ToString(IFormatProvider provider)
    {
      Object[] args = new Object[5];
      args[0] = m_Key;
      args[1] = m_Value;
      args[2] = m_IsCloned;
      args[3] = m_IsPrimary;
      args[4] = m_IsOwnerXlated;
      // Writes the key and value in the first parentheses, then the cloned, primary and
      // owner-translated flags in that order; for example, a cloned, non-primary, owner-translated
      // pair prints as (key,value)(c=True,t=False,t=True).
      return String.Format(provider, "({0},{1})(c={2},t={3},t={4})", args );
    }

    public override string ToString()
    {
      // A null provider makes String.Format use the current culture.
      return ToString(null);
    }

    #endregion 

    #region public methods

    public ObjectId Key
    {
      get { return m_Key; }
    }

    public ObjectId Value
    {
      get { return m_Value; }
    }

    public bool IsCloned
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_IsCloned; }
    }

    public bool IsPrimary
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_IsPrimary; }
    }

    public bool IsOwnerTranslated
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_IsOwnerXlated; }
    }
    #endregion

  }
}
