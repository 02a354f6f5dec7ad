/*
 * Wraps a native material color whose equality is identity. Equals holds only when both wrappers
 * point at the same native object, and GetHashCode hashes that pointer so equal wrappers hash
 * alike. Anything that is not a MaterialColor, including null, compares unequal.
 */
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface;

[Wrapper("ZcGiMaterialColor")]
public sealed partial class MaterialColor : RXObject
{
	internal MaterialColor(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	internal unsafe ZcGiMaterialColorNet* GetUnmanagedObject()
	{
		if (null == this)
		{
			return null;
		}

		var nint = UnmanagedObject;
		return (ZcGiMaterialColorNet*)(void*)nint;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public sealed override unsafe bool Equals(object other)
	{
		if (other is MaterialColor materialColor)
		{
			return GetUnmanagedObject() == materialColor.GetUnmanagedObject();
		}

		return false;
	}

	public sealed override int GetHashCode()
	{
		return UnmanagedObject.GetHashCode();
	}
}
