/*
 * Abstract base wrapper for the DGN, DWF and PDF definition wrappers, whose constructors chain
 * through this one, which passes the pointer and autoDelete on to DBObject.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbUnderlayDefinition")]
	public abstract partial class UnderlayDefinition : DBObject
	{
		internal unsafe ZcDbUnderlayDefinition* GetUnmanagedObject()
		{
			// Gives null when this compares as null, so subclasses can use it on a null wrapper
			// without an exception.
			ZcDbUnderlayDefinition* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbUnderlayDefinition*)(void*)base.UnmanagedObject) : ((ZcDbUnderlayDefinition*)0L);
			return result;
		}

		protected internal UnderlayDefinition(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
