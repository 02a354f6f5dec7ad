/*
 * Managed wrapper for a native DGN underlay definition that derives from UnderlayDefinition and
 * adds a typed view of the base wrapper's native pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbDgnDefinition")]
	public class DgnDefinition : UnderlayDefinition
	{
		internal unsafe ZcDbDgnDefinition* GetUnmanagedObject()
		{
			// Yields a null pointer when this wrapper compares equal to null through the
			// DisposableWrapper comparison.
			ZcDbDgnDefinition* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbDgnDefinition*)(void*)base.UnmanagedObject) : ((ZcDbDgnDefinition*)0L);
			return result;
		}

		protected internal DgnDefinition(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
