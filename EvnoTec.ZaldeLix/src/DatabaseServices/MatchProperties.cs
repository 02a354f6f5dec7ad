/*
 * Wraps a native match-properties object as an RXObject. It adds only typed pointer access, and
 * the protected internal constructor limits creation to subclasses and assembly code.
 */
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[Wrapper("ZcDbMatchProperties")]
public class MatchProperties : RXObject
{
	internal unsafe ZcDbMatchProperties* GetUnmanagedObject()
	{
		if (null == this)
		{
			return null;
		}

		var nint = UnmanagedObject;
		return (ZcDbMatchProperties*)(void*)nint;
	}

	protected internal MatchProperties(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}
}
