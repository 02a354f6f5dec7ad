/*
 * Wraps a native text style table record and exposes its flag byte as a read-write property, with
 * both accessors working through the typed native pointer taken from the base wrapper.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbTextStyleTableRecord")]
	public class TextStyleTableRecord : SymbolTableRecord
	{
		public unsafe byte FlagBits
		{
			get
			{
				// The getter and the setter each fetch the native pointer on every call rather
				// than caching it.
				return Module1.sbr(GetUnmanagedObject());
			}
			set
			{
				Module1.sbq(GetUnmanagedObject(), value);
			}
		}

		internal unsafe ZcDbTextStyleTableRecord* GetUnmanagedObject()
		{
			ZcDbTextStyleTableRecord* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbTextStyleTableRecord*)(void*)base.UnmanagedObject) : ((ZcDbTextStyleTableRecord*)0L);
			return result;
		}

		protected internal TextStyleTableRecord(nint obj, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(obj, autoDelete)
		{
		}
	}
}
