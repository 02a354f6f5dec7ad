using System;
using static CEXApp.ThisCadInstance;
using System.Collections;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>
	/// Simple struct representing an entry in a DBDictionaryEnumerator.
	/// </summary>
	[Serializable()]
    public struct DBDictionaryEntry
	{
		/// <summary>
		/// Fields are public and mirrored by Key and Value, so either route changes the same data.
		/// </summary>
		public string m_key;
		public ObjectId m_value;

		/// <summary>
		/// Constructs a DBDictionaryEntry from a given key and associated value.
		/// </summary>
		/// <param name="key">The key for this DBDictionaryEntry.</param>
		/// <param name="value">The value associated with the given key.</param>
		public DBDictionaryEntry(string key, ObjectId value) 
		{
			m_key = key;
			m_value = value;
		}

		/// <summary>
		/// Defines an explicit conversion operator from a 
		/// DBDictionaryEntry to a DictionaryEntry.
		/// </summary>
		public static explicit operator System.Collections.DictionaryEntry(DBDictionaryEntry entry)
		{
			// The ObjectId is boxed into the non-generic entry; the reverse cast unboxes it and
			// throws if Value holds another type.
			ObjectId objId = entry.Value;
			DictionaryEntry ent = new DictionaryEntry(entry.Key, (System.Object)objId);
			return ent;
		}

		/// <summary>
		/// Defines an explicit conversion operator from a 
		/// DictionaryEntry to a DBDictionaryEntry.
		/// </summary>
		public static explicit operator DBDictionaryEntry(DictionaryEntry entry)
		{
			// Throws InvalidCastException when Key is not a string or Value is not a boxed
			// ObjectId.
			DBDictionaryEntry ent = new DBDictionaryEntry((string)entry.Key,
				(ObjectId)entry.Value);
			return ent;
		}

		/// <summary>
		/// Returns the DBDictionaryEntry as a System.String which is formatted
		/// using the specified format provider.
		/// </summary>
		/// <returns>DBDictionaryEntry as a System.String</returns>
		public string ToString(System.IFormatProvider provider)
		{
            // Formats as "(key,id)", with the ObjectId formatted through the given provider.
            return String.Format(provider, "({0},{1})", new object[] { m_key, m_value });
		}

		/// <summary>
		/// Returns the DBDictionaryEntry as a System.String in the 
		/// current culture format.
		/// </summary>
		/// <returns>DBDictionaryEntry as a System.String</returns>
		public override string ToString()
		{
			// A null provider makes String.Format use the current culture.
			return ToString(null);
		}

		/// <summary>
		/// Gets or sets the key for this DBDictionaryEntry.
		/// </summary>
		public string Key
		{
			get
			{
				return m_key;
			}
			set
			{
				m_key = value;
			}
		}

		/// <summary>
		/// Gets or sets the ObjectId value associated with this DBDictionaryEntry's key.
		/// </summary>
		public ObjectId Value
		{
			get
			{
				return m_value;
			}
			set
			{
				m_value = value;
			}
		}
	}
}
