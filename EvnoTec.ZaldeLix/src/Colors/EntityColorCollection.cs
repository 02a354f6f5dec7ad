using System;
using System.Collections;
using System.Collections.Generic;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Colors
{
  /// <summary>
  /// Enumerator class for the EvnoTec.ZaldeLix.Colors.EntityColorCollection class
  /// </summary>
  public sealed class EntityColorCollectionEnumerator : IEnumerator
  {
    private EntityColorCollection m_col;
    /// <summary>
    /// Starts at -1 so the first MoveNext lands on index 0.
    /// </summary>
    private int m_i;

    protected internal EntityColorCollectionEnumerator(EntityColorCollection collection)
    {
      m_col = collection;
      m_i = -1;
    }

    public bool MoveNext()
    {
      m_i++;

      // Count is read on every step, so items added during a loop are reached and removals end it
      // early.
      return m_i < m_col.Count;
    }

    public void Reset()
    {
      m_i = -1;
    }

    public EntityColor Current
    {
      get
      {
        int index = m_i;
        // Checks only the upper bound; before the first MoveNext the indexer rejects -1 instead.
        if (index >= m_col.Count)
          throw new System.InvalidOperationException();

        return m_col[index];
      }
    }

    #region IEnumerator Members

    object IEnumerator.Current
    {
      // Skips the check in Current, so a bad position surfaces as ArgumentOutOfRangeException.
      get { return m_col[m_i]; }
    }
    #endregion
  }

  /// <summary>
  /// EntityColor collection class
  /// </summary>
  [Wrapper("ZcArray<ZcCmEntityColor>")]
  public class EntityColorCollection : IList
  {
    /// <summary>
    /// Size of the backing array for the parameterless constructor.
    /// </summary>
    public const int DefaultSize = 10;

    int m_count;

    /// <summary>
    /// Slots from m_count up to Capacity hold leftover values and are never read through the public
    /// members.
    /// </summary>
    EntityColor[] m_imp;

    public EntityColorCollection(int capacity)
    {
      // A zero capacity is allowed; Grow then doubles 0 to 0 and takes the hint instead.
      m_imp = new EntityColor[capacity];
    }

    public EntityColorCollection(EntityColor[] values)
    {
      int length = values.Length;
      EntityColor[] copy = new EntityColor[length];
      m_imp = copy;
      m_count = length;
      // The caller's array is copied, so later changes to it do not reach the collection.
      values.CopyTo(copy, 0);
    }

    /// <summary>
    /// The class constructor
    /// </summary>
    public EntityColorCollection()
    {
      m_imp = new EntityColor[DefaultSize];
    }

    /// <summary>
    /// Takes the array without copying, so the caller and the collection share storage.
    /// </summary>
    internal EntityColorCollection(EntityColor[] values, int count)
    {
      m_imp = values;
      m_count = count;
    }

    /// <summary>
    /// Add a value
    /// </summary>
    /// <param name="value">The value to add</param>
    /// <returns>Returns the new count of the collection</returns>
    public virtual int Add(EntityColor value)
    {
      // Grow(1) doubles the capacity; the hint only matters when capacity is 0.
      if (m_count == Capacity)
        Grow(1);
      m_imp[m_count] = value;
      return ++m_count;
    }

    /// <summary>
    /// Add a range of values
    /// </summary>
    public virtual void AddRange(EntityColor[] range)
    {
      if (range == null)
        throw new ArgumentNullException("range");

      int count = m_count + range.Length;
      // Grow picks the larger of double and the exact need: capacity 10, count 8, adding 15 gives
      // 23 rather than 20.
      if (this.Capacity < count)
        Grow(count);

      range.CopyTo(m_imp, m_count);
      m_count = count;
    }

    /// <summary>
    /// Clear the collection
    /// </summary>
    public virtual void Clear()
    {
      // Only the count resets; old values stay in the array until overwritten.
      m_count = 0;
    }

    /// <summary>
    /// Checks if a specified value is present in the collection
    /// </summary>
    public virtual bool Contains(EntityColor value)
    {
      // Compares by m_whole alone, the same test IndexOf uses.
      return IndexOf(value) >= 0 ? true : false;
    }

    void Copy(EntityColor[] source, int sourceIndex, EntityColor[] destination, int destinationIndex, int length)
    {
      Array.Copy(source, sourceIndex, destination, destinationIndex, length);
    }

    /// <summary>
    /// Copy elements to a destination array
    /// </summary>
    public virtual void CopyTo(EntityColor[] array, int index)
    {
      Array.Copy(m_imp, 0, array, index, m_count);
    }

    /// <summary>
    /// Returns an enumerator
    /// </summary>
    public virtual EntityColorCollectionEnumerator GetEnumerator()
    {
      return new EntityColorCollectionEnumerator(this);
    }

    /// <summary>
    /// Exposes the live array, including the unused slots past Count.
    /// </summary>
    internal EntityColor[] GetInternalArray()
    {
      return m_imp;
    }

    void Grow(int hint)
    {
      int value = this.Capacity * 2;
      int newCapacity = (value > hint) ? value : hint;
      EntityColor[] newArray = new EntityColor[newCapacity];

      // The copy must run before m_imp is replaced, because CopyTo reads m_imp.
      this.CopyTo(newArray, 0);
      m_imp = newArray;
    }

    #region IList Members

    void System.Collections.ICollection.CopyTo(Array array, int index)
    {
      Array.Copy(m_imp, 0, array, index, m_count);
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    int System.Collections.IList.Add(object value)
    {
      return this.Add((EntityColor)value);
    }

    bool System.Collections.IList.Contains(object value)
    {
      return this.Contains((EntityColor)value);
    }

    int System.Collections.IList.IndexOf(object value)
    {
      return this.IndexOf((EntityColor)value);
    }

    void System.Collections.IList.Insert(int index, object value)
    {
      this.Insert(index, (EntityColor)value);
    }

    void System.Collections.IList.Remove(object value)
    {
      this.Remove((EntityColor)value);
    }

    object System.Collections.IList.this[int index]
    {
      get
      {
        return this[index];
      }
      set
      {
        this[index] = (EntityColor)value;
      }
    }
    #endregion

    /// <summary>
    /// Find the index of an object
    /// </summary>
    /// <param name="value">The value to find the index of</param>
    /// <returns>The index of the value, or -1 if it was not found</returns>
    public virtual int IndexOf(EntityColor value)
    {
      int num = 0;
      int numRef = m_count;
      while (num < numRef)
      {
        if (m_imp[num].m_whole == value.m_whole)
          return num;
        num++;
      }
      return -1;
    }

    /// <summary>
    /// Insert an object at the specific index
    /// </summary>
    /// <param name="index">The index where to place the object</param>
    /// <param name="value">The object to insert</param>
    /// <exception cref="ArgumentOutOfRangeException">The index was out of range</exception>
    public virtual void Insert(int index, EntityColor value)
    {
      // An index equal to Count appends.
      if (index < 0 || index > m_count)
        throw new ArgumentOutOfRangeException("index");

      // Growing before the shift keeps room for the element moved into index Count.
      if (m_count == this.Capacity)
        Grow(1);

      EntityColor[] array = m_imp;

      // block copy the tail of the array
      System.Array.Copy(array, index, array, index + 1, m_count - index);

      array[index] = value;
      m_count++;
    }

    /// <summary>
    /// Local function to check equality of two collections.
    /// </summary>
    internal static bool IsEqualTo(EntityColorCollection a, EntityColorCollection b)
    {
      // Exactly one null means unequal; both null falls through to true.
      if (((a == null) != (b == null)))
        return false;

      if ((a != null || b != null))
      {
        if (a.Count != b.Count)
          return false;

        int i = 0;
        if (0 < a.Count)
        {
          do
          {
            if ((b[i].m_whole != a[i].m_whole))
              return false;
            i++;
          }
          while (i < a.Count);
        }
      }

      return true;
    }

    /// <summary>
    /// Remove an object from the list
    /// </summary>
    /// <param name="value">The object to remove</param>
    public virtual void Remove(EntityColor value)
    {
      // A missing value gives IndexOf -1, so Remove then throws ArgumentOutOfRangeException.
      RemoveAt(IndexOf(value));
    }

    /// <summary>
    /// Remove an object at a specific position
    /// </summary>
    /// <param name="index">Index of the object to remove</param>
    public virtual void RemoveAt(int index)
    {
      if (index < 0)
        throw new ArgumentOutOfRangeException("index");

      EntityColor[] array = m_imp;

      int oldCount = m_count;
      if (index >= oldCount)
        throw new ArgumentOutOfRangeException("index");

      // block copy the tail of the array
      System.Array.Copy(array, index + 1, array, index, oldCount - (index + 1));

      m_count = m_count - 1;
    }

    /// <summary>
    /// The new array must be assigned first, since CopyTo reads from m_imp and would then copy from
    /// the empty array.
    /// </summary>
    void SetCapacity(int value)
    {
      EntityColor[] newArray = new EntityColor[value];

      m_imp = newArray;
      this.CopyTo(newArray, 0);
    }

    /// <summary>
    /// Like the internal constructor, shares the given array; count must not exceed its length.
    /// </summary>
    internal void SetInternalArray(EntityColor[] value, int count)
    {
      m_imp = value;
      m_count = count;
    }

    /// <summary>
    /// Copies the collection to an array of EntityColor objects (EntityColor[])
    /// </summary>
    public virtual EntityColor[] ToArray()
    {
      int size = m_count;
      EntityColor[] entityColors = new EntityColor[size];
      System.Array.Copy(m_imp, 0, entityColors, 0, size);
      return entityColors;
    }

    /// <summary>
    /// Trims the underlying memory to only what is required (Count is equal to Capacity)
    /// </summary>
    public virtual void TrimToSize()
    {
      EntityColor[] array = new EntityColor[m_count];
      CopyTo(array, 0);
      m_imp = array;
    }

    /// <summary>
    /// Capacity property
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException">The required capacity was less than the current count</exception>
    public virtual int Capacity
    {
      get
      {
        return m_imp.Length;
      }
      set
      {
        int count = m_count;
        // Setting the current count as the capacity does nothing, even when the array is larger.
        if (value != count)
        {
          if (value < count)
            throw new ArgumentOutOfRangeException("value");
          else
          {
            EntityColor[] newImp = new EntityColor[value];

            // The copy reads the old m_imp, so it must come before the assignment.
            this.CopyTo(newImp, 0);
            this.m_imp = newImp;
          }
        }
      }
    }

    /// <summary>
    /// Count property
    /// </summary>
    public virtual int Count
    {
      get
      {
        return m_count;
      }
    }

    #region IList Members

    public virtual bool IsFixedSize
    {
      get
      {
        return false;
      }
    }

    public virtual bool IsReadOnly
    {
      get
      {
        return false;
      }
    }
    #endregion

    #region ICollection Members

    public virtual bool IsSynchronized
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Item property
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException">The index was out of range</exception>
    public virtual EntityColor this[int index]
    {
      get
      {
        if (index < 0 || index >= m_count)
          throw new ArgumentOutOfRangeException("index");

        return m_imp[index];
      }
      set
      {
        if (index < 0 || index >= m_count)
          throw new ArgumentOutOfRangeException("index");

        m_imp[index] = value;
      }
    }

    public virtual object SyncRoot
    {
      get
      {
        // Locking on the collection itself; no member here takes that lock.
        return this;
      }
    }
    #endregion
  }
}
