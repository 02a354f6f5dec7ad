/*
 * Holds BulgeVertex items in insertion order on top of CollectionBase. The typed Add, Insert,
 * Remove, lookup and indexer members all forward straight to InnerList, the ArrayList that
 * CollectionBase keeps.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  using System;
  using System.Collections;

  public class BulgeVertexCollection : CollectionBase, IList
  {
    public BulgeVertexCollection()
    {
    }

    public int Add(BulgeVertex value)
    {
      return this.InnerList.Add(value);
    }

    public bool Contains(BulgeVertex value)
    {
      return this.InnerList.Contains(value);
    }

    public void CopyTo(BulgeVertex[] array, int index)
    {
      this.InnerList.CopyTo(array, index);
    }

    public int IndexOf(BulgeVertex value)
    {
      return this.InnerList.IndexOf(value);
    }

    public void Insert(int index, BulgeVertex value)
    {
      this.InnerList.Insert(index, value);
    }

    /// <summary>
    /// Rejects anything that is not a BulgeVertex. CollectionBase runs this only from its own IList
    /// and List paths, not from the InnerList calls made here.
    /// </summary>
    protected override void OnValidate(object value)
    {
      if (!(value is BulgeVertex))
      {
        throw new InvalidCastException();
      }
    }

    public void Remove(BulgeVertex value)
    {
      this.InnerList.Remove(value);
    }

    public BulgeVertex this[int index]
    {
      get
      {
        return (BulgeVertex) this.InnerList[index];
      }
      set
      {
        this.InnerList[index] = value;
      }
    }

    /// <summary>
    /// Explicit IList indexer; its setter also writes to InnerList, so OnValidate is not run for
    /// it.
    /// </summary>
    object IList.this[int index]
    {
      get
      {
        return this.InnerList[index];
      }
      set
      {
        this.InnerList[index] = value;
      }
    }
  }
}
