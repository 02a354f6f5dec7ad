/*
 * Implements IParameter on top of RXObject, keeping the unmanaged parameter interface behind the
 * inherited UnmanagedObject handle and reaching it through a typed accessor. All members are
 * virtual, so a subclass can override any of them on its own. The bool members marshal their
 * results as a single byte.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	internal class ParameterInterface : RXObject, IParameter
	{
		/// <summary>
		/// Casts the handle RXObject keeps to the typed unmanaged parameter-interface pointer.
		/// </summary>
		internal unsafe ZcDbParameterInterface* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcDbParameterInterface*)((void*)intPtr);
		}

		protected override void DeleteUnmanagedObject()
		{
			throw new NotImplementedException();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsNameUnique(string name)
		{
			throw new NotImplementedException();
		}

		public virtual DBObject ParameterObject
		{
			get
			{
				throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Angular, DataType, ReadOnly, ValueSet and ParameterObject are get-only, while Value,
		/// Description, Expression and Name also declare setters.
		/// </summary>
		public virtual bool Angular
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				throw new NotImplementedException();
			}
		}

		public virtual DxfCode DataType
		{
			get
			{
				throw new NotImplementedException();
			}
		}

		public virtual bool ReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				throw new NotImplementedException();
			}
		}

		public virtual ParameterValueSet ValueSet
		{
			get
			{
				throw new NotImplementedException();
			}
		}

		public virtual ResultBuffer Value
		{
			get
			{
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public virtual string Description
		{
			get
			{
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public virtual string Expression
		{
			get
			{
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public virtual string Name
		{
			get
			{
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
			}
		}
	}
}
