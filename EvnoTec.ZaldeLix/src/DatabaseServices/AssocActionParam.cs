/*
 * Wraps a native association action parameter as a DBObject and exposes its name. The constructor
 * hands the native pointer and auto-delete flag to DBObject. Name reads the string through a
 * native call on the pointer that GetUnmanagedObject reinterprets.
 */
using System;
using System.Runtime.InteropServices;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbAssocActionParam")]
	public class AssocActionParam : DBObject
	{
		#region Internals

		#region Unmanaged code

		internal unsafe ZcDbAssocActionParam* GetUnmanagedObject()
		{
			return (ZcDbAssocActionParam*)UnmanagedObject.ToPointer();
		}

		#endregion

		#endregion

		#region Internal and protected constructors

		protected internal AssocActionParam(
			IntPtr unmanagedObjPtr, 
			bool autoDelete
		)
			: base(unmanagedObjPtr, autoDelete)
		{}

		#endregion

		#region Unmanaged wrapper properties

		public string Name
		{
			get
			{
				#region Unmanaged code
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?name@AssocActionParam@@QBAPBGXZ")]
				unsafe extern static char* name (ZcDbAssocActionParam* pThis);
				#endregion
				#region Call unmanaged code
				unsafe
				{
                    // The string(char*) constructor copies characters up to the first null
                    // terminator, so the managed result does not depend on the native buffer
                    // afterwards.
                    return new string(name(GetUnmanagedObject()));
				}
				#endregion
			}
		}
		#endregion
	}
}
