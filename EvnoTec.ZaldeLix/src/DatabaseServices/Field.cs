/*
 * FieldCodeWithChildren pairs a field code string with an array of child Field objects and
 * disposes those children when it is disposed. Field builds such a pair from GetFieldCode and
 * GetChildren, and can also take one back to set its code and children in a single call. The
 * reading overloads default to FieldCodeFlags.FieldCode, while the writing overloads use
 * default(FieldCodeFlags). SetData without a third argument passes true.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Geometry.ObjectAccess;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public class FieldCodeWithChildren : IDisposable
	{
		internal string m_fieldCode;
		internal Field[] m_children;

		internal FieldCodeWithChildren(string fieldCode, Field[] children)
		{
			m_fieldCode = fieldCode;
			m_children = children;
		}

		/// <summary>
		/// Inserts by building a new array one longer than the old one, so `i` may equal Length to
		/// append. For example, [A,B,C] with i=1 becomes [A,field,B,C]. A null field throws
		/// ArgumentNullException, and `i` outside 0..Length throws ArgumentOutOfRangeException.
		/// </summary>
		public void Add(int i, Field field)
		{
			if (null == field)
				throw new ArgumentNullException("field");

			Field[] children0 = m_children;
			Field[] children1;
			int length = children0.Length;
			if (i >= 0 && i <= length)
			{
				children1 = new Field[length + 1];
				System.Array.Copy(children0, 0, children1, 0, i);
				children0 = m_children;
				System.Array.Copy(children0, i, children1, i + 1, children0.Length - i);
				children1[i] = field;
				m_children = children1;
			}
			else
			  {
				  throw new ArgumentOutOfRangeException("i");
			  }
		}

		/// <summary>
		/// Returns the internal array itself. Add replaces that array, so a reference taken earlier
		/// no longer reflects later insertions.
		/// </summary>
		public Field[] Children
		{
			get
			{
				return m_children;
			}
		}

		public string FieldCode
		{
			get
			{
				return m_fieldCode;
			}
			set
			{
				m_fieldCode = value;
			}
		}
		/// <summary>
		/// Null entries are skipped.
		/// </summary>
		private void DisposeChildren()
		{
			foreach (Field field in m_children)
			{
				if (null != field)
					field.Dispose();
			}
		}
		/// <summary>
		/// Children are disposed only on the explicit disposing path.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				DisposeChildren();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	[Wrapper("ZcDbField")]
	public partial class Field : DBObject
	{
		internal unsafe ZcDbField* GetUnmanagedObject()
		{
			return null == this ? null : (ZcDbField*)this.UnmanagedObject;
		}

		protected internal Field(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete) { }

		public string GetFieldCode()
		{
			return GetFieldCode(FieldCodeFlags.FieldCode);
		}

		public FieldCodeWithChildren GetFieldCodeWithChildren(FieldCodeFlags flags)
		{
			return new FieldCodeWithChildren(GetFieldCode(flags), GetChildren());
		}

		public FieldCodeWithChildren GetFieldCodeWithChildren()
		{
			return GetFieldCodeWithChildren(FieldCodeFlags.FieldCode);
		}

		public void SetData(string key, object data)
		{
			SetData(key, data, true);
		}

		public void SetFieldCodeWithChildren(FieldCodeFlags flag, FieldCodeWithChildren fieldCode)
		{
			// Passes the stored code and array along as they are.
			SetFieldCodeWithChildren(fieldCode.m_fieldCode, flag, fieldCode.m_children);
		}

		public void SetFieldCodeWithChildren(FieldCodeWithChildren fieldCode)
		{
			SetFieldCodeWithChildren(default(FieldCodeFlags), fieldCode);
		}
	}
}
