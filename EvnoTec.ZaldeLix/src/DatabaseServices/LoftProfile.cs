/*
 * Extends Profile3d with a magnitude and a continuity, each read and written directly on the
 * native loft profile. Unlike the LoftedSurface setters, these setters pass no status to
 * Interop.Check.
 */
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[Wrapper("ZcDbLoftProfile")]
public class LoftProfile : Profile3d
{
	internal unsafe ZcDbLoftProfile* GetUnmanagedObject()
	{
		if (null == this)
		{
			return null;
		}

		var nint = UnmanagedObject;
		return (ZcDbLoftProfile*)(void*)nint;
	}

	protected internal LoftProfile(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedObjPtr, autoDelete)
	{
	}

	public unsafe double Magnitude
	{
		get { return ((ZcDbLoftProfile*)GetUnmanagedObject())->magnitude(); }
		set { ((ZcDbLoftProfile*)GetUnmanagedObject())->setMagnitude(value); }
	}

	public unsafe short Continuity
	{
		get { return ((ZcDbLoftProfile*)GetUnmanagedObject())->continuity(); }
		set { ((ZcDbLoftProfile*)GetUnmanagedObject())->setContinuity(value); }
	}
}
