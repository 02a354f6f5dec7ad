/*
 * Wraps a native compound action parameter. It exposes a parameter count read from native code and
 * an indexer that returns an ObjectId for a position by delegating to ParamAtIndex.
 */
using System;
using System.Runtime.InteropServices;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbAssocCompoundActionParam")]
	public partial class AssocCompoundActionParam : AssocActionParam
	{
		#region Internals

		#region Unmanaged code

		internal unsafe ZcDbAssocCompoundActionParam* GetUnmanagedObject()
		{
			return (ZcDbAssocCompoundActionParam*)UnmanagedObject.ToPointer();
		}

		#endregion

		#endregion

		#region Internal and protected constructors

		protected internal AssocCompoundActionParam(
			IntPtr unmanagedObjPtr, 
			bool autoDelete
		)
			: base(unmanagedObjPtr, autoDelete)
		{}

		#endregion

		#region Unmanaged wrapper properties

		/// <summary>
		/// The index goes to ParamAtIndex unchanged; this indexer does no bounds check of its own
		/// against ParamCount.
		/// </summary>
		public ObjectId this[Int32 index]
		{
			get
			{
				return ParamAtIndex (index);
			}
		}

		public unsafe int ParamCount
		{
			get
			{
				#region Unmanaged code
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?paramCount@AssocCompoundActionParam@@QBAHXZ")]
				unsafe extern static int paramCount (ZcDbAssocCompoundActionParam* pThis);
				#endregion

				#region Call unmanaged code
				unsafe
				{
					return paramCount (GetUnmanagedObject ());
				}
				#endregion
			}
		}

		#endregion
	}
}
