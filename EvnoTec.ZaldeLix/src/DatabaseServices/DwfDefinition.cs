/*
 * Managed wrapper for a native DWF underlay definition, alongside the DGN and PDF definition
 * wrappers, sharing their UnderlayDefinition base and constructor chain.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbDwfDefinition")]
	public class DwfDefinition : UnderlayDefinition
	{
		protected internal DwfDefinition(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}

		internal unsafe ZcDbDwfDefinition* GetUnmanagedObject()
		{
			// Uses the same cast pattern as the base accessor, typed for DWF.
			ZcDbDwfDefinition* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbDwfDefinition*)(void*)base.UnmanagedObject) : ((ZcDbDwfDefinition*)0L);
			return result;
		}
	}
}
