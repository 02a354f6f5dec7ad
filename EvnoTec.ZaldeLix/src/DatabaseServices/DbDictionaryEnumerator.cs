using System;
using System.Collections.Generic;
using System.Collections;
using static CEXApp.ThisCadInstance;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Geometry.ObjectAccess;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbDictionaryIterator")]
	public partial class DbDictionaryEnumerator : RXObject, IDictionaryEnumerator
	{
		bool m_bBeforeFirst;
		bool m_bSkipDeleted;

		//InternalUse Only
		internal unsafe ZcDbDictionaryIterator* GetUnmanagedObject() { return null == this ? null : (ZcDbDictionaryIterator*)this.UnmanagedObject; }
		/// <summary>
		/// Starts positioned before the first entry; skipDeleted decides whether erased entries are
		/// visited.
		/// </summary>
		internal DbDictionaryEnumerator(IntPtr unmanagedPointer, bool autoDelete, bool skipDeleted) : base(unmanagedPointer, autoDelete)
		{
			bool succ = false;
			// Disposes the native handle if the field setup fails, so a half-built wrapper does
			// not keep it.
			try
			{
				m_bBeforeFirst = true;
				m_bSkipDeleted = skipDeleted;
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
		/// The native iterator cannot rewind; get a new enumerator from the dictionary instead.
		/// </summary>
		public virtual void Reset() { throw new InvalidOperationException(); }

		/// <summary>
		///  Gets the current object id and key of this DbDictionaryEnumerator. 
		///  Returns a DBDictionaryEntry.
		/// </summary>
		/// <returns>
		/// A DBDictionaryEntry containing the current object ID and key.
		/// </returns>
		public DBDictionaryEntry Current
		{
			get
			{
				// Reads Value before Key; both come from the iterator's current position, so call
				// them only after MoveNext returned true.
				DBDictionaryEntry entry;
				ObjectId value = Value;
				entry = new DBDictionaryEntry(this.Key, value);
				return entry;
			}
		}

		/// <summary>
		///  Gets the current object id and key of this DbDictionaryEnumerator. 
		///  Returns a DBDictionaryEntry.
		/// </summary>
		/// <returns>
		/// A DBDictionaryEntry containing the current object ID and key.
		/// </returns>
		public DBDictionaryEntry Entry
		{
			get
			{
				return Current;
			}
		}
		
		DictionaryEntry System.Collections.IDictionaryEnumerator.Entry
		{
			get
			{
				DictionaryEntry entry;
				entry = (DictionaryEntry)Entry;
				return entry;
			}
		}
		Object System.Collections.IDictionaryEnumerator.Key
		{
			get
			{
				String key;
				key = Key;
				return key;
			}
		}
		Object System.Collections.IDictionaryEnumerator.Value
		{
			get
			{
				ObjectId value;
				value = Value;
				return value;
			}
		}
		/// <summary>
		/// Boxes the DBDictionaryEntry struct; non-generic callers receive a DBDictionaryEntry, not
		/// a DictionaryEntry.
		/// </summary>
		Object System.Collections.IEnumerator.Current
			{
				get
			    {
                    DBDictionaryEntry value;
                    value = Current;
			        return value;
			    }
			}
	}
}
