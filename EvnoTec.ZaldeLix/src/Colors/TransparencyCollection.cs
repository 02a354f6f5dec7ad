using System;
using System.Collections;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Colors
{
	/// <summary>
	/// A collection of transparency objects.
	/// </summary>
	[Wrapper("ZcArray<ZcCmTransparency>")]
	public class TransparencyCollection : IList
	{
		/// <summary>
		/// Live items occupy m_imp[0..m_count); slots at or beyond m_count are spare capacity and
		/// hold no meaningful value.
		/// </summary>
		private int m_count;
		private Transparency[] m_imp;
		private const int DefaultSize = 10;

		/// <summary>
		/// A negative capacity throws from the array allocation; zero is allowed and the first Add
		/// then grows the array.
		/// </summary>
		public TransparencyCollection(int capacity)
		{
			m_imp = new Transparency[capacity];
			return;
		}
		/// <summary>
		/// The caller's array is copied, so later changes to it do not reach the collection; a null
		/// array throws when its Length is read.
		/// </summary>
		public TransparencyCollection(Transparency[] values)
		{
			int num = values.Length;
			Transparency[] tmp = new Transparency[num];
			this.m_imp = tmp;
			this.m_count = num;
			values.CopyTo(tmp, 0);
			return;
			
		}
		public TransparencyCollection()
		{
			this.m_imp = new Transparency[10];				
			return;
		}
		/// <summary>
		/// Adopts the given array without copying, so the caller and the collection share storage;
		/// count must not exceed values.Length.
		/// </summary>
		internal TransparencyCollection(Transparency[] values, int count)
		{
			this.m_imp = values;
			this.m_count = count;
			return;
		}

		/// <summary>
		/// Adds a Transparency value to the collection.
		/// </summary>
		/// <param name="value">The Transparency value to add.</param>
		/// <returns>The index where the Transparency was inserted in the collection.</returns>
		public virtual int Add(Transparency value)
		{
			int num;
			// Grow(1) doubles the capacity, for example 10 to 20, so repeated Adds cost amortized
			// constant time.
			if (this.m_count == this.Capacity)
			{
				this.Grow(1);
			}
			ref Transparency local = ref this.m_imp[this.m_count];
			local = value;
			num = this.m_count;
			this.m_count = num + 1;
			return num;
		}

		/// <summary>
		/// Adds a TransparencyCollection to the collection.
		/// </summary>
		/// <param name="range">The array of transparency values to add.</param>
		public virtual void AddRange(Transparency[] range)
		{
			int num;
			if (range == null)
			{
				throw new ArgumentNullException("range");
			}
			// num is the final count; when it exceeds the capacity, Grow takes the larger of num
			// and double the capacity, for example count 8 plus 15 at capacity 10 gives 23.
			num = this.m_count + range.Length;
			if (this.Capacity < num)
			{
				this.Grow(num);
			}
			range.CopyTo(this.m_imp, this.m_count);
			this.m_count = num;
			return;
		}

		/// <summary>
		/// Only the count is reset; the array keeps its length and old values until they are
		/// overwritten.
		/// </summary>
		public virtual void Clear()
		{
			this.m_count = 0;
			return;
		}

		/// <summary>
		/// Returns a value that indicates whether a specified Transparency value is contained in the collection.
		/// </summary>
		/// <param name="value">The Transparency value to locate in the collection.</param>
		/// <returns>true if the value parameter is found in the collection; otherwise, false.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool Contains(Transparency value)
		{
			return (0 <= this.IndexOf(value));
		}

		/// <summary>
		/// Copies a range of elements from an TransparencyCollection starting at the specified
		/// source index and pastes them to another TransparencyCollection starting at the specified
		/// destination index. The length and the indexes are specified as 32-bit integers.
		/// <param name = "source">The <see cref="TransparencyCollection"/> that contains the data to copy.</param>
		/// <param name = "sourceIndex">A 32-bit integer that represents the index in the <paramref name="source"/> at which copying begins. </param>
		/// <param name = "destination">The <see cref="TransparencyCollection"/> that receives the data.</param>
		/// <param name = "destinationIndex">A 32-bit integer that represents the index in 
		/// the <paramref name = "destination"/> at which storing begins. </param>
		/// <param name = "length">A 32-bit integer that represents the number of elements to copy.</param>
		/// </summary>
		public void Copy(Transparency[] source, int sourceIndex, Transparency[] destination, int destinationIndex, int length)
		{
			Array.Copy(source, sourceIndex, destination, destinationIndex, length);
			return;
		}

		/// <summary>
		/// Copies the values of the collection to an array, starting at a specified index.
		/// </summary>
		/// <param name="array">The array the values are copied into.</param>
		/// <param name="index">The index at which the value is to be stored in the array.</param>
		public virtual void CopyTo(Transparency[] array, int index)
		{
			// Copies only the live items, so the destination needs room for Count elements
			// starting at index.
			Array.Copy(this.m_imp, 0, array, index, this.m_count);
			return;
		}

		/// <summary>
		/// Gets an TransparencyEnumerator object that can iterate through the values in the TransparencyCollection.
		/// </summary>
		/// <returns>An TransparencyEnumerator.</returns>
		public virtual TransparencyCollectionEnumerator GetEnumerator()
		{
			return new TransparencyCollectionEnumerator(this);
		}

		/// <summary>
		/// Returns the internal array of Transarency objects. Use this method to get maximum performance. 
		/// The size of the internal array can be different than the number of elements. Use the Count property to get the actual 
		/// size of the collection. Use this method carefully as the you can create bogus entries into the collection 
		/// </summary>
		/// <returns>The internal array of transparency objects.</returns>
		internal Transparency[] GetInternalArray()
		{
			return this.m_imp;
		}

		/// <summary>
		/// The new capacity is the larger of hint and double the current capacity; with capacity 0
		/// the doubling gives 0, so hint must be at least 1.
		/// </summary>
		private void Grow(int hint)
		{
			int hint2;
			int num;
			Transparency[] array;
			hint2 = this.Capacity << 1;
			if (hint2 <= hint)
			{
				num = hint;
			}
			else
			{
				num = hint2;
			}
			array = new Transparency[num];
			this.CopyTo(array, 0);
			this.m_imp = array;
			return;
		}

		void System.Collections.ICollection.CopyTo(Array array, int index)
		{
			// Copies only the live items, so the destination needs room for Count elements
			// starting at index.
			Array.Copy(this.m_imp, 0, array, index, this.m_count);
			return;
		}
		IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		int System.Collections.IList.Add(object value)
		{
			return this.Add((Transparency)value);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		bool System.Collections.IList.Contains(object value)
		{
			return this.Contains((Transparency)value);
		}
		int System.Collections.IList.IndexOf(object value)
		{
			return this.IndexOf((Transparency)value);
		}
		void System.Collections.IList.Insert(int index, object value)
		{
			this.Insert(index, (Transparency)value);
			return;
		}
		void System.Collections.IList.Remove(object value)
		{
			this.Remove((Transparency)value);
			return;
		}
		object IList.this[int index]
		{
			get{ return this[index]; }
			set{ this[index] = (Transparency)value; }
		}

		/// <summary>
		/// Gets the index of a Transparency value in the collection.
		/// </summary>
		/// <param name="value">The Transaprency value to locate in the collection.</param>
		/// <returns>The index of value if found in the collection; otherwise, -1.</returns>
		public virtual int IndexOf(Transparency value)
		{
			int i;
			int num2;
			Transparency[] array;

			for (i = 0, num2 = this.m_count, array = this.m_imp; i < num2; i++)
			{
				// Values are compared by their mWhole field only.
				if (array[i].mWhole == value.mWhole)
				{
					return i;
				}
			}
			return -1;
		}
		/// <summary>
		/// Inserts a Transparency value into the collection at the given index.
		/// </summary>
		/// <param name="index">The index at which to insert the Transparency value.</param>
		/// <param name="value">The Transparency value to insert.</param>
		public virtual void Insert(int index, Transparency value)
		{
			// An index equal to Count appends, also on an empty collection.
			if (index < 0 || index > this.m_count)
			{
				throw new ArgumentOutOfRangeException("index");
			}
			else
			{
				if (this.m_count == this.Capacity)
				{
					this.Grow(1);
				}
				Transparency[] array = this.m_imp;
				// The tail shifts right by one before the slot at index is overwritten; growing
				// first keeps the slot at m_count inside the array.
				Array.Copy(array, index, array, index + 1, this.m_count - index);
				ref Transparency local = ref this.m_imp[index];
				local = value;
				this.m_count++;
			}

		}
		/// <summary>
		/// Checks to see if all the members of the two collections are equal, and in the same order
		/// </summary>
		/// <param name="a">The first TransparencyCollection</param>
		/// <param name="b">The second TransparencyCollection</param>
		/// <returns>true if all the items are equal</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool IsEqualTo(TransparencyCollection a, TransparencyCollection b)
		{
			// Two null collections count as equal; one null and one not do not.
			if ((a == null) != (b == null))
			{
				return false;
			}
			if ((a != null) && (b != null))
			{
				int num;
				if (a.Count != b.Count)
				{
					return false;
				}
				for (num = 0; num < a.Count; num++)
				{
					if (b[num].mWhole != a[num].mWhole)
					{
						return false;
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Removes a value from the collection.
		/// </summary>
		/// <param name="value">The Transparency value to remove from the collection.</param>
		public virtual void Remove(Transparency value)
		{
			// A value that is not found gives index -1, which RemoveAt rejects with
			// ArgumentOutOfRangeException.
			this.RemoveAt(this.IndexOf(value));
			return;
		}
		/// <summary>
		/// Removes a Transparency value from the collection at the given index.
		/// </summary>
		public virtual void RemoveAt(int index)
		{
			if (index < 0 || index >= this.m_count)
			{
				throw new ArgumentOutOfRangeException("index");
			}
			int num = this.m_count;
			Transparency[] tmp = this.m_imp;
			// Shifts the tail left over the removed slot; the old last slot keeps a stale copy
			// beyond the new count.
			Array.Copy(tmp, index + 1, tmp, index, num - index - 1);
			this.m_count--;
			return;
		}
		private void SetCapacity(int value)
		{
			// m_count is unchanged, so value must be at least Count or CopyTo overflows the new
			// array.
			Transparency[] array = new Transparency[value];
			this.m_imp = array;
			this.CopyTo(array, 0);
			return;
		}
		/// <summary>
		/// Adopts the array without copying; the caller must keep count within value.Length.
		/// </summary>
		internal void SetInternalArray(Transparency[] value, int count)
		{
			this.m_imp = value;
			this.m_count = count;
			return;
		}
		public virtual Transparency[] ToArray()
		{
			int num;
			Transparency[] transparencyArray;
			num = this.m_count;
			transparencyArray = new Transparency[num];
			Array.Copy(this.m_imp, 0, transparencyArray, 0, num);
			return transparencyArray;
		}

		/// <summary>
		/// Sets the capacity to the actual number of elements in the TransparencyCollection.
		/// </summary>
		public virtual void TrimToSize()
		{
			// With Count 0 this leaves a zero-length array, and the next Add then depends on
			// Grow(1) to reach capacity 1.
			Transparency[] tmp = new Transparency[this.m_count];
			this.CopyTo(tmp, 0);
			this.m_imp = tmp;
			return;
		}

		/// <summary>
		/// Gets or sets the number of elements the TransparencyCollection can contain.
		/// </summary>
		public virtual int Capacity
		{
			get{ return this.m_imp.Length; }
			set
			{
				// Setting the capacity equal to Count leaves the array as it is, so this never
				// shrinks to Count; use TrimToSize for that.
				if (value != this.m_count)
				{
					if (value < this.m_count)
					{
						throw new ArgumentOutOfRangeException("value");
					}
					else
					{
						Transparency[] array = new Transparency[value];
						this.CopyTo(array, 0);
						this.m_imp = array;
					}
				}
			}
		}
		/// <summary>
		/// Gets the number of Transparency values actually contained in the TransparencyCollection.
		/// </summary>
		public virtual int Count
		{
			get{ return this.m_count; }
		}

		/// <summary>
		/// Gets a value that indicates if the TransarencyCollection has a fixed size.
		/// </summary>
		public virtual bool IsFixedSize
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get{ return false; }
		}

		/// <summary>
		/// Gets a value that indicates if the TransarencyCollection is read-only.
		/// </summary>
		public virtual bool IsReadOnly
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get{ return false; }
		}

		/// <summary>
		/// Gets a value that indicates if access to the TransarencyCollection is synchronized (thread-safe).
		/// </summary>
		public virtual bool IsSynchronized
		{
			[return:MarshalAs(UnmanagedType.U1)]
			get{ return false; }
		}

		/// <summary>
		/// Gets or sets the transparency value at a given index in the collection.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Item")]
		public virtual Transparency this[int index]
		{
			get
			{
				if (index < 0 || index >= this.m_count)
				{
					throw new ArgumentOutOfRangeException("index");
				}
				else
				{
				   return this.m_imp[index];
				}
			}
			set
			{
				if (index < 0 || index >= this.m_count)
				{
					throw new ArgumentOutOfRangeException("index");
				}
				else
				{
					ref Transparency local = ref this.m_imp[index];
					local = value;
				}
			}
		}
		/// <summary>
		/// Returns the TransparencyCollection object.
		/// </summary>
		public virtual object SyncRoot
		{
			get{ return this; }
		}

	}
}
