/*
 * Wraps a native body action parameter as an AssocActionParam, adding a typed pointer accessor
 * over the inherited Name property; the constructor only forwards its arguments.
 */
using System;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("AcDbAssocAsmBodyActionParam")]
	public class AssocAsmBodyActionParam : AssocActionParam
	{
		#region Internals

		#region Unmanaged code

		internal unsafe ZcDbAssocZsmBodyActionParam* GetUnmanagedObject()
		{
			return (ZcDbAssocZsmBodyActionParam*)UnmanagedObject.ToPointer();
		}

		#endregion

		#endregion

		#region Internal and protected constructors

		protected internal AssocAsmBodyActionParam(
			IntPtr unmanagedObjPtr, 
			bool autoDelete
		)
			: base(unmanagedObjPtr, autoDelete)
		{}

		#endregion
	}
}
