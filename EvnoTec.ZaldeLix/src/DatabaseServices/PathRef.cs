/*
 * Wraps a native path reference derived from GeomRef. Callers can compare it with a geometry
 * curve, ask whether it is a reference path, and replace its edge references.
 */
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[Wrapper("ZcDbPathRef")]
public class PathRef : GeomRef
{
	internal unsafe ZcDbPathRef* GetUnmanagedObject()
	{
		var nint = UnmanagedObject;
		return (ZcDbPathRef*)(void*)nint;
	}

	protected internal PathRef(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedObjPtr, autoDelete)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool IsEqualTo(Curve3d curve)
	{
		return ((ZcDbPathRef*)GetUnmanagedObject())->isEqualTo(curve.GetUnmanagedObject());
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool IsReferencePath()
	{
		return ((ZcDbPathRef*)GetUnmanagedObject())->isReferencePath();
	}

	public unsafe EdgeRef[] EdgeRefs
	{
		// Write-only: Util.GetArrayOfUnmanaged converts the managed EdgeRef array to native form
		// before setRefs receives it.
		set { ((ZcDbPathRef*)GetUnmanagedObject())->setRefs(Util.GetArrayOfUnmanaged(value)); }
	}
}
