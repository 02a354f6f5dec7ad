namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using System.Collections;
  using System.Runtime.InteropServices;
  using System.Runtime.Remoting;

  /// <summary>
  /// Pairs an object id with an integer kind; as a struct it is copied by value.
  /// </summary>
  public struct DBObjectReference
  {
    internal ObjectId m_id;
    internal int m_kind;

    public DBObjectReference(ObjectId id, int kind)
    {
      this.m_id = id;
      this.m_kind = kind;
    }

    public int Kind => this.m_kind;

    public ObjectId ObjectId => this.m_id;
  }

  /// <summary>
  /// A typed list of DBObjectReference values; the base class stores them boxed.
  /// </summary>
  public sealed class DBObjectReferenceCollection : CollectionBase
  {
    /// <summary>Adds an item at the end of this collection.</summary>
    /// 
    /// <param name="value">A DBObjectReference to be added to the collection.</param>
    /// 
    /// <returns>The index of the added item.</returns>
    public int Add(DBObjectReference value) => this.InnerList.Add((object) value);

    /// <summary>
    /// Contains, IndexOf and Remove compare the boxed values by equality of both fields.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Contains(DBObjectReference value) => this.InnerList.Contains((object) value);

    public void CopyTo(DBObjectReference[] array, int index) => this.InnerList.CopyTo((Array) array, index);

    /// <summary>Gets the index of a specified item.</summary>
    /// 
    /// <param name="value">A DBObjectReference object.</param>
    /// 
    /// <returns>The index of the item.</returns>
    public int IndexOf(DBObjectReference value) => this.InnerList.IndexOf((object) value);

    public void Insert(int index, DBObjectReference value) => this.InnerList.Insert(index, (object) value);

    public DBObjectReference this[int iIndex]
    {
      get => (DBObjectReference) this.InnerList[iIndex];
      set => this.InnerList[iIndex] = (object) value;
    }

    public void Remove(DBObjectReference value) => this.InnerList.Remove((object) value);

    /// <summary>
    /// Rejects anything that is not exactly a DBObjectReference before it enters the list.
    /// </summary>
    protected sealed override void OnValidate(object value)
    {
      if (value.GetType() != typeof (DBObjectReference))
        throw new InvalidCastException();
    }
  }
}
