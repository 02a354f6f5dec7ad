/*
 * Wraps an unmanaged fill object as an RXObject. The internal constructor forwards the pointer and
 * autoDelete, and GetUnmanagedObject casts the inherited handle to the typed pointer.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Windows;
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiFill")]
	public class Fill : RXObject
	{
		internal unsafe ZcGiFill* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcGiFill*)((void*)intPtr);
		}

		internal Fill(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
