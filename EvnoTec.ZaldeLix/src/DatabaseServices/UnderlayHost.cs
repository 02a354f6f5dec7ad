/*
 * Wraps a native underlay host as an RXObject, and its internal constructor always passes false
 * for autoDelete, where UnderlayFile always passes true.
 */
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbUnderlayHost")]
	public class UnderlayHost : RXObject
	{
		internal unsafe ZcDbUnderlayHost* GetUnmanagedObject()
		{
			ZcDbUnderlayHost* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbUnderlayHost*)(void*)base.UnmanagedObject) : ((ZcDbUnderlayHost*)0L);
			return result;
		}

		internal UnderlayHost(nint pHost)
			: base(pHost, false)
		{
		}
	}
}
