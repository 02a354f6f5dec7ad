/*
 * Wraps a native material as a DBObject. It has an internal constructor taking the raw pointer and
 * ownership flag, plus typed pointer access.
 */
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[Wrapper("ZcDbMaterial")]
public class Material : DBObject
{
	internal Material(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedObjPtr, autoDelete)
	{
	}

	internal unsafe ZcDbMaterial* GetUnmanagedObject()
	{
		if (null == this)
		{
			return null;
		}

		var nint = UnmanagedObject;
		return (ZcDbMaterial*)(void*)nint;
	}
}
