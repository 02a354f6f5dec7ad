/*
 * Wraps a native long-transaction work-set iterator as an RXObject. It adds only typed pointer
 * access, and its internal constructor keeps creation inside the assembly.
 */
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[Wrapper("ZcDbLongTransWorkSetIterator")]
public sealed class LongTransWorkSetIterator : RXObject
{
	internal unsafe ZcDbLongTransWorkSetIterator* GetUnmanagedObject()
	{
		if (null == this)
		{
			return null;
		}

		var nint = UnmanagedObject;
		return (ZcDbLongTransWorkSetIterator*)(void*)nint;
	}

	internal LongTransWorkSetIterator(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}
}
