using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Class describes an extended entity data in ObjectARX DataBase.
  /// </summary>
  /// <remarks>
  /// The xdata array is simply described by the resbuf structure, which contains
  /// a flag that indicates the value type of associated data and three variables
  /// to hold the data. To store this information, the array is quite complex and 
  /// implied some difficulties to use it. The TypedValue is intended to simplify this. 
  /// instead of three variables in the resbuf structure, the retType member is
  /// introduced to designate the value type and the end_data member contains the value.
  /// </remarks>
  public struct TypedValue
  {
    /// <summary>
    /// DXF group code. Negative codes have special meanings, such as -3 for an xdata section.
    /// </summary>
    internal short m_typeCode;

    /// <summary>
    /// The boxed value. Its runtime type should match the group code.
    /// </summary>
    internal object m_value;

    /// <remarks>
    /// DXF group code for the defined types. Negative group codes are used for 
    /// special meanings. When the group code is -2, this indicates that the data 
    /// is an entity name reference. When the group code is -3, this indicates an 
    /// application-defined XDATA section, and the entire section containing curly 
    /// braces is returned. When the group code is -4, the link value is a technical 
    /// control structure. -5 codes are used internally for IAcadPersist objects.
    /// When the group code is -4, the data is one of the link tokens that doesn't 
    /// have a value. Group code 1005 is a database object handle.
    /// </remarks>
    public TypedValue(int typeCode) : this()
    {
      // The int is truncated to short. Codes outside -32768 to 32767 wrap silently.
      m_typeCode = (short)typeCode;
    }

    public TypedValue(int typeCode, object value)
    {
      m_typeCode = (short)typeCode;
      m_value = value;
    }

    #region Public Accessors

    /// <summary>
    /// Type of data contained in the element
    /// </summary>
    public short TypeCode
    {
      get { return m_typeCode; }
    }

    /// <summary>
    ///  Holds the actual xdata element. The type contained is determined by the retType member.
    /// </summary>
    
    [XmlElement("DwgText", typeof(String)), XmlElement("DwgInt16", typeof(Int16)), XmlElement("DwgInt32", typeof(Int32)), XmlElement("DwgInt64", typeof(Int64)),
    XmlElement("DwgReal", typeof(double)), XmlElement("DwgPoint3d", typeof(Point3d)), XmlElement("DwgVector3d", typeof(Vector3d)),
    XmlElement("DwgBChunk", typeof(System.Array)), 
    XmlElement("DwgObjectId", typeof(ObjectId)), XmlElement("DwgHandle", typeof(Handle))]
    public object Value
    {
      get { return m_value; }
    }

    #endregion

    #region overridden methods

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      // obj must be a boxed TypedValue, otherwise the cast throws.
      if (obj != null && this == (TypedValue)obj)
        return true;
      else
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator != (TypedValue a, TypedValue b)
    {
      return !(a == b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator == (TypedValue a, TypedValue b)
    {
      // Values are equal only when the group codes match and the values compare equal through
      // EqualsInternal.
      if (a.m_typeCode == b.m_typeCode && EqualsInternal(a.m_value, b.m_value))
        return true;
      else
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool EqualsInternal(object a, object b)
    {
      // Two nulls are equal, while null and a non-null value are not.
      if (a == null || b == null)
        return a == b;
      // Arrays such as binary chunks are compared element by element, because array Equals would
      // test only identity. For example, {1,2} equals {1,2}, but {1,2} does not equal {1,2,3}.
      if (a.GetType().IsArray)
      {
        Array al, ar;
        al = a as Array;
        ar = b as Array;
        int len = al.Length;
        if (len != ar.Length)
          return false;
        for (int i = 0; i != len; i++)
        {
          object l = al.GetValue(i);
          object r = ar.GetValue(i);
          if (!l.Equals(r) )
            return false;
        }
        return true;
      }
      else
        return a.Equals(b);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public override string ToString()
    {
      return ToString(null);
    }

    public string ToString(IFormatProvider provider)
    {
      // Formats as "(code,value)", for example "(1,text)".
      return string.Format(provider, "({0},{1})", m_typeCode, m_value);
    }

    #endregion
  }
}
