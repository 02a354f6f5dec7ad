using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	// Members of Field (Field.cs) that its shorter overloads call.
	public partial class Field
	{
		public unsafe string GetFieldCode(FieldCodeFlags flags)
		{
			return new string(Module1.FieldGetFieldCode(GetUnmanagedObject(), (int)flags));
		}

		/// <summary>
		/// The child fields, each wrapped without taking ownership.
		/// </summary>
		public unsafe Field[] GetChildren()
		{
			Field[] children = new Field[Module1.FieldChildCount(GetUnmanagedObject())];
			for (int i = 0; i < children.Length; i++)
			{
				children[i] = (Field)RXObject.Create((IntPtr)Module1.FieldGetChild(GetUnmanagedObject(), i), false);
			}
			return children;
		}

		/// <summary>
		/// Stores data under key; recursive also stores it in the child fields.
		/// </summary>
		public unsafe void SetData(string key, object data, bool recursive)
		{
			using (ResultBuffer value = new ResultBuffer(new TypedValue((int)ValueTypeCode(data), data)))
			{
				fixed (char* pKey = key)
				{
					Interop.Check((int)Module1.FieldSetData(GetUnmanagedObject(), pKey, value.GetUnmanagedObject(), recursive));
				}
			}
		}

		/// <summary>
		/// The LISP type code a value is stored under.
		/// </summary>
		internal static LispDataType ValueTypeCode(object data)
		{
			switch (data)
			{
				case string _: return LispDataType.Text;
				case double _: return LispDataType.Double;
				case int _: return LispDataType.Int32;
				case short _: return LispDataType.Int16;
				case ObjectId _: return LispDataType.ObjectId;
				case Geometry.Point3d _: return LispDataType.Point3d;
				case Geometry.Point2d _: return LispDataType.Point2d;
			}
			return LispDataType.None;
		}

		public unsafe void SetFieldCodeWithChildren(string fieldCode, FieldCodeFlags flags, Field[] children)
		{
			Field[] items = children ?? new Field[0];
			ZcDbField** pChildren = stackalloc ZcDbField*[items.Length + 1];
			for (int i = 0; i < items.Length; i++)
			{
				pChildren[i] = items[i].GetUnmanagedObject();
			}
			fixed (char* pCode = fieldCode)
			{
				Interop.Check((int)Module1.FieldSetFieldCode(GetUnmanagedObject(), pCode, (int)flags, items.Length, pChildren));
			}
		}
	}

}
