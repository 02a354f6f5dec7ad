/*
 * Sealed wrapper for a native underlay file that is always built with autoDelete set to true and
 * whose items are reached through UnderlayItemCollection.
 */
using System;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbUnderlayFile")]
	public sealed class UnderlayFile : DisposableWrapper
	{
		public UnderlayItemCollection Items
		{
			get
			{
				// Each access builds a new collection that only stores a reference to this file.
				return new UnderlayItemCollection(this);
			}
		}

		internal unsafe ZcDbUnderlayFile* GetUnmanagedObject()
		{
			ZcDbUnderlayFile* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbUnderlayFile*)(void*)base.UnmanagedObject) : ((ZcDbUnderlayFile*)0L);
			return result;
		}

		internal UnderlayFile(nint pImpObj)
			: base(pImpObj, true)
		{
		}
	}
}
