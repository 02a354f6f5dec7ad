/*
 * Keeps a raw pointer to an unmanaged subentity geometry record and exposes its type. Unlike the
 * DisposableWrapper classes, it has no base class of its own.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbSubentGeometry")]
	public class SubentityGeometry
	{
		private unsafe ZcDbSubentGeometry* mpImpObj;

		internal unsafe ZcDbSubentGeometry* GetUnmanagedObject()
		{
			return this.mpImpObj;
		}

		protected internal unsafe SubentityGeometry(ZcDbSubentGeometry* unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		{
			this.mpImpObj = unmanagedObjPtr;
		}

		public unsafe SubentityType Type
		{
			get
			{
				// Reads the first 32-bit integer at the stored pointer and casts it to
				// SubentityType, so that value must sit at offset zero of the unmanaged struct.
				return (SubentityType)(*(int*)this.GetUnmanagedObject());
			}
		}
	}
}
