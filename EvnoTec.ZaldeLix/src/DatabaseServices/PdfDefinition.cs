/*
 * Managed wrapper for a native PDF underlay definition, whose constructor forwards the native
 * pointer and the autoDelete flag to UnderlayDefinition.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbPdfDefinition")]
	public class PdfDefinition : UnderlayDefinition
	{
		protected internal PdfDefinition(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}

		internal unsafe ZcDbPdfDefinition* GetUnmanagedObject()
		{
			// Returns a null pointer rather than throwing when this wrapper compares as null.
			ZcDbPdfDefinition* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbPdfDefinition*)(void*)base.UnmanagedObject) : ((ZcDbPdfDefinition*)0L);
			return result;
		}
	}
}
