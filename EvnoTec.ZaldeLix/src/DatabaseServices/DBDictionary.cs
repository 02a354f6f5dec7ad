/*
 * Wraps a native dictionary as a DBObject that also works as a non-generic IDictionary mapping
 * string keys to ObjectId values. Each explicit interface member forwards to a protected virtual
 * method, such as IDictionary_Add or ICollection_CopyTo, so a subclass can change the behaviour in
 * one place. Those methods call GetAt, SetAt, Contains, Remove and GetEnumerator. Keys, Values and
 * both CopyTo overloads build their results by walking GetEnumerator. An instance starts with
 * m_bSkipDeleted set to true, and only the copy returned by IncludingErased has it cleared.
 */
using System;
using System.Collections.Generic;
using static CEXApp.ThisCadInstance;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Geometry.ObjectAccess;
using System.Collections;
using System.Collections.Specialized;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbDictionary")]
	public partial class DBDictionary : DBObject, IDictionary
	{
		/// <summary>
		/// Set to true by the constructor and cleared only on the copy that IncludingErased
		/// returns. SkipDeleted exposes it as read-only.
		/// </summary>
		bool m_bSkipDeleted;

		//InternalUse Only
		internal unsafe ZcDbDictionary* GetUnmanagedObject() { return null == this ? null : (ZcDbDictionary*)this.UnmanagedObject; }
		/// <summary>
		/// If the body throws before succ is set, the finally block disposes the new wrapper.
		/// </summary>
		protected internal DBDictionary(IntPtr obj,bool autoDelete)
			: base(obj,autoDelete)
		{
			bool succ = false;
			try
			{
				m_bSkipDeleted = true;
				succ = true;
			}
			finally
			{
				if (!succ)
				  {
					  Dispose();
				  }
			}
		}
		/// <summary>
		/// The typed overload shares ICollection_CopyTo with ICollection.CopyTo, so overriding that
		/// method changes both.
		/// </summary>
		public void CopyTo(DBDictionaryEntry[] copy, int index)
		{
			ICollection_CopyTo(copy, index);
		}

		/// <summary>
		/// Wraps the same native pointer in a new object through Copy, then clears the flag only on
		/// that copy. The original instance keeps its own setting.
		/// </summary>
		public DBDictionary IncludingErased
		{
			get
			{
				DBDictionary result = Copy();
				result.m_bSkipDeleted = false;
				return result;
			}
		}

		/// <summary>
		/// `new` hides the inherited indexer. The setter casts to DBObject, so any other type
		/// throws InvalidCastException.
		/// </summary>
		public new object this[string key]
		{
			get
			{
				return GetAt(key);
			}
			set
			{
				SetAt(key,(DBObject)value);
			}
		}


		/// <summary>
		/// This and the next three members report a growable, writable, unsynchronized collection
		/// with a null SyncRoot.
		/// </summary>
		protected bool IsFixedSize
		{
			get
			{
				return false;
			}
		}
		protected bool IsReadOnly
		{
			get
			{
				return false;
			}
		}
		protected bool IsSynchronized
		{
			get
			{
				return false;
			}
		}
		protected object SyncRoot
		{
			get
			{
				return null;
			}
		}
		/// <summary>
		/// Builds a new snapshot on every call, in enumeration order. An empty dictionary gives an
		/// empty collection because the first MoveNext returns false.
		/// </summary>
		protected ICollection Keys
		{
			get
			{
				StringCollection col = new StringCollection();
				DbDictionaryEnumerator it = GetEnumerator();
				if (it.MoveNext())
				{
					do
					{
						col.Add(it.Key);
					}
					while (it.MoveNext());
				}
				return col;
			}
		}
		/// <summary>
		/// Returns a snapshot of boxed ObjectIds in enumeration order.
		/// </summary>
		protected ICollection Values
		{
			get
			{
				DbDictionaryEnumerator it = GetEnumerator();
				ArrayList al = new ArrayList();
				if (it.MoveNext())
				{
					ObjectId id;
					do
					{
						id = it.Value;
						al.Add(id);
					}
					while (it.MoveNext());
				}
				return al;
			}
		}

		protected internal bool SkipDeleted
			{
				get { return m_bSkipDeleted; }
			}

		/// <summary>
		/// Passes false for autoDelete to RXObject.Create and carries the skip flag across to the
		/// copy.
		/// </summary>
		protected virtual DBDictionary Copy()
		{
			unsafe
			{
				IntPtr pointer = new IntPtr(this.GetUnmanagedObject());
				DBDictionary result = (DBDictionary)(object)RXObject.Create(pointer,false);
				result.m_bSkipDeleted = this.m_bSkipDeleted;
				return result;
			}
		}

		protected virtual IEnumerator IEnumerable_GetEnumerator() { return (IEnumerator)GetEnumerator(); }
		IEnumerator System.Collections.IEnumerable.GetEnumerator() { return IEnumerable_GetEnumerator(); }

		/// <summary>
		/// Copying stops quietly at the end of the array. For example, five entries copied into a
		/// length-4 array from index 1 fill slots 1–3 with the first three entries, and the last
		/// two are not copied.
		/// </summary>
		protected virtual void ICollection_CopyTo(Array arr,int index)
		{
			DbDictionaryEnumerator it = GetEnumerator();
			if (it.MoveNext())
			{
				for (; index < arr.Length; ++index)
				{
					DBDictionaryEntry entry = it.Entry;
					arr.SetValue(entry, index);
					if (!it.MoveNext())
						break;
				}
			}
		}
		void ICollection.CopyTo(Array arr, int index) { ICollection_CopyTo(arr, index); }
		bool ICollection.IsSynchronized
		{
			get { return IsSynchronized; }
		}
		Object ICollection.SyncRoot
		{
			get { return (Object)SyncRoot; }
		}

		protected virtual void IDictionary_Add(Object key, Object value) { SetAt((string)key, (DBObject)value); }
		void IDictionary.Add(Object key, Object value) { IDictionary_Add(key, value); }
		
		/// <summary>
		/// Clearing is not supported and always throws NotSupportedException.
		/// </summary>
		protected virtual void IDictionary_Clear() { throw new NotSupportedException(); }
		void IDictionary.Clear() { IDictionary_Clear(); }
		
		protected virtual bool IDictionary_Contains(Object key) { return Contains((string)key); }
		bool IDictionary.Contains(Object key) { return IDictionary_Contains(key); }
		
		bool IDictionary.IsFixedSize
		{
			get { return IsFixedSize; }
		}

		bool IDictionary.IsReadOnly
		{
			get { return IsReadOnly; }
		}

		/// <summary>
		/// A key that is not a string throws InvalidCastException.
		/// </summary>
		Object IDictionary.this[Object key]
		{
			get { return this[(string)key]; }
			set { this[(string)key] = value; }
		}
		ICollection IDictionary.Keys
		{
			get { return Keys; }
		}
		ICollection IDictionary.Values
		{
			get { return Values; }
		}

		protected virtual IDictionaryEnumerator IDictionary_GetEnumerator() { return GetEnumerator(); }
		IDictionaryEnumerator IDictionary.GetEnumerator() { return IDictionary_GetEnumerator(); }

		protected virtual void IDictionary_Remove(object key) { Remove((string)key); }
		void IDictionary.Remove(object key) { IDictionary_Remove(key); }
	}
}
