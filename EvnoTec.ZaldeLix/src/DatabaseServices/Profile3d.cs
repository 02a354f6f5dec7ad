/*
 * Wraps a native 3D profile, the base class of LoftProfile, and exposes shape tests, reference
 * setters and the underlying entity. Each boolean query reads native state on every access, with
 * nothing cached. Every setter hands the native status to Interop.Check, so a failing reference or
 * entity assignment is reported there rather than ignored.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[Wrapper("ZcDb3dProfile")]
public class Profile3d : RXObject
{
	internal unsafe ZcDb3dProfile* GetUnmanagedObject()
	{
		if (null == this)
		{
			return null;
		}

		var nint = UnmanagedObject;
		return (ZcDb3dProfile*)(void*)nint;
	}

	protected internal Profile3d(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedObjPtr, autoDelete)
	{
	}

	public unsafe bool IsValid
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get { return ((ZcDb3dProfile*)GetUnmanagedObject())->isValid(); }
	}

	public unsafe bool IsEdge
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get { return ((ZcDb3dProfile*)GetUnmanagedObject())->isEdge(); }
	}

	public unsafe bool IsFace
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get { return ((ZcDb3dProfile*)GetUnmanagedObject())->isFace(); }
	}

	public unsafe bool IsSubent
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get { return ((ZcDb3dProfile*)GetUnmanagedObject())->isSubent(); }
	}

	public unsafe bool IsPlanar
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get { return ((ZcDb3dProfile*)GetUnmanagedObject())->isPlanar(); }
	}

	public unsafe bool IsClosed
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get { return ((ZcDb3dProfile*)GetUnmanagedObject())->isClosed(); }
	}

	public unsafe VertexRef ProfileVertexRef
	{
		// ProfileVertexRef and ProfilePathRef both call setRef; the pointer type each one passes
		// selects the native overload. Both properties are write-only.
		set { Interop.Check((int)((ZcDb3dProfile*)GetUnmanagedObject())->setRef(value.GetUnmanagedObject())); }
	}

	public unsafe PathRef ProfilePathRef
	{
		set { Interop.Check((int)((ZcDb3dProfile*)GetUnmanagedObject())->setRef(value.GetUnmanagedObject())); }
	}

	public unsafe Entity Entity
	{
		get
		{
			nint intPtr = (IntPtr)((ZcDb3dProfile*)GetUnmanagedObject())->getEntity();
			// autoDelete false: the returned wrapper is not marked as owning the native entity.
			return (Entity)RXObject.Create(intPtr, autoDelete: false);
		}
		set { Interop.Check((int)((ZcDb3dProfile*)GetUnmanagedObject())->setEntity(value.GetUnmanagedObject())); }
	}
}
