/*
 * Wraps a native long transaction as a DBObject. It adds only typed pointer access and a public
 * constructor that takes a raw pointer and an ownership flag.
 */
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[Wrapper("ZcDbLongTransaction")]
public sealed class LongTransaction : DBObject
{
	internal unsafe ZcDbLongTransaction* GetUnmanagedObject()
	{
		if (null == this)
		{
			return null;
		}

		var nint = UnmanagedObject;
		return (ZcDbLongTransaction*)(void*)nint;
	}

	public LongTransaction(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}
}
