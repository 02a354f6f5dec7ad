using System;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>
	/// A parameter of an object (DBObject.GetParameterInterface, ParameterInterface).
	/// </summary>
	public interface IParameter
	{
	}

	// The field and reactor members of DBObject (ZaldelixDbObject.cs) that its own overloads call.
	public abstract partial class DBObject
	{
		/// <summary>
		/// The id of the field stored under propertyName in the extension dictionary.
		/// </summary>
		public unsafe ObjectId GetField(string propertyName)
		{
			ZcDbObjectId id = new ZcDbObjectId();
			fixed (char* pName = propertyName)
			{
				Interop.Check((int)Module1.DbObjectGetField(GetUnmanagedObject(), pName, &id));
			}
			return new ObjectId(&id);
		}

		/// <summary>
		/// Takes the field stored under propertyName off this object; returns its id.
		/// </summary>
		public unsafe ObjectId RemoveField(string propertyName)
		{
			ZcDbObjectId id = new ZcDbObjectId();
			fixed (char* pName = propertyName)
			{
				Interop.Check((int)Module1.DbObjectRemoveField(GetUnmanagedObject(), pName, &id));
			}
			return new ObjectId(&id);
		}

		/// <summary>
		/// Stores field under propertyName; the object takes ownership of it. Returns its id.
		/// </summary>
		public unsafe ObjectId SetField(string propertyName, Field field)
		{
			ZcDbObjectId id = new ZcDbObjectId();
			fixed (char* pName = propertyName)
			{
				Interop.Check((int)Module1.DbObjectSetField(GetUnmanagedObject(), pName, field.GetUnmanagedObject(), &id));
			}
			return new ObjectId(&id);
		}

		/// <summary>
		/// The transient reactors attached to the object, each wrapped as its managed class.
		/// </summary>
		public unsafe List<RXObject> GetTransientReactors()
		{
			List<RXObject> reactors = new List<RXObject>();
			int count = Module1.DbObjectTransientReactorCount(GetUnmanagedObject());
			for (int i = 0; i < count; i++)
			{
				reactors.Add(RXObject.Create((IntPtr)Module1.DbObjectTransientReactorAt(GetUnmanagedObject(), i), false));
			}
			return reactors;
		}

		/// <summary>
		/// How clashing entries are handled when the object is cloned into another database.
		/// </summary>
		public virtual unsafe DuplicateRecordCloning MergeStyle
		{
			get => (DuplicateRecordCloning)Module1.DbObjectMergeStyle(GetUnmanagedObject());
			set => Module1.DbObjectSetMergeStyle(GetUnmanagedObject(), (int)value);
		}
	}
}
