/*
 * Presents a native hyperlink collection as a non-generic IList and keeps a raw pointer to the
 * owning native entity alongside it. The object-typed IList members cast their argument to
 * HyperLink and forward to the typed members. The typed indexer setter replaces an item by calling
 * RemoveAt and then Insert at the same index.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using System.Collections;
  using EvnoTec.ZaldeLix.Runtime;
  using EvnoTec.ZaldeLix.Geometry;
  using System.ComponentModel.Design.Serialization;

  [Wrapper("ZcDbHyperlinkCollection")]
  public sealed partial class HyperLinkCollection :
    DisposableWrapper,
    IList
  {
    /// <summary>
    /// Set once in the constructor; the autoDelete flag goes to the base class with the collection
    /// pointer only.
    /// </summary>
    unsafe private ZcDbEntity* m_pEntity;

    internal unsafe ZcDbHyperlinkCollection* GetUnmanagedObject()
    {
      if (this == null)
      {
        return(ZcDbHyperlinkCollection*)(IntPtr)0;
      }
      return (ZcDbHyperlinkCollection*)UnmanagedObject.ToPointer();
    }

    unsafe internal HyperLinkCollection(IntPtr entity, IntPtr collection, bool autoDelete)
      : base(collection, autoDelete)
    {
      // If setting the pointer throws, flag stays false and the finally block disposes the base
      // wrapper so the partial object is not left live.
      bool flag = false;
      try
      {
        m_pEntity = (ZcDbEntity*)entity.ToPointer();
        flag = true;
      }
      finally
      {
        if (!flag)
        {
          base.Dispose(true);
        }
      }
    }

    public bool Contains(HyperLink value)
    {
      return this.IndexOf(value) >= 0;
    }

    public void CopyTo(HyperLink[] arr, int index)
    {
      // Writes Count items starting at arr[index]; e.g. Count 3 and index 2 fill arr[2] to arr[4],
      // and a shorter array throws after the earlier slots are written.
      for (int i = 0; i < Count; i++)
      {
        arr[i + index] = this[i];
      }
    }

    public IEnumerator GetEnumerator()
    {
      return new HyperLinkEnumerator(this);
    }

    void ICollection.CopyTo(Array array, int index)
    {
      for (int i = 0; i < Count; i++)
      {
        array.SetValue(this[i], i + index);
      }
    }

    int IList.Add(object value)
    {
      return this.Add((HyperLink)value);
    }

    bool IList.Contains(object value)
    {
      return this.Contains((HyperLink)value);
    }

    int IList.IndexOf(object value)
    {
      return this.IndexOf((HyperLink)value);
    }

    void IList.Insert(int index, object value)
    {
      this.Insert(index, (HyperLink)value);
    }

    void IList.Remove(object value)
    {
      this.Remove((HyperLink)value);
    }

    object IList.this[int index]
    {
      get
      {
        return this[index];
      }
      set
      {
        // Here a null or non-HyperLink value gives ArgumentException, while the other members'
        // direct casts pass null through and throw InvalidCastException for other types.
        HyperLink link = value as HyperLink;
        if (link != null)
        {
          this[index] = link;
        }
        else
        {
          throw new ArgumentException();
        }
      }
    }

    public void Remove(HyperLink value)
    {
      this.RemoveAt(this.IndexOf(value));
    }

    public HyperLink this[int index]
    {
      get => GetItem(index);
      set
      {
        // The count ends up unchanged, but if Insert throws, the old link has already been
        // removed.
        this.RemoveAt(index);
        this.Insert(index, value);
      }
    }

    bool IList.IsFixedSize
    {
      get
      {
        return false;
      }
    }

    bool IList.IsReadOnly
    {
      get
      {
        return false;
      }
    }

    bool ICollection.IsSynchronized
    {
      get
      {
        return false;
      }
    }

    Object ICollection.SyncRoot
    {
      get
      {
        return null;
      }
    }

  }
}
