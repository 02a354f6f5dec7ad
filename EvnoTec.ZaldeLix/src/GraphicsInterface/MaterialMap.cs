using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface;

[Wrapper("ZcGiMaterialMap")]
public sealed partial class MaterialMap : RXObject
{
	internal MaterialMap(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	internal unsafe ZcGiMaterialMapNet* GetUnmanagedObject()
	{
		if (null == this)
		{
			return null;
		}

		var nint = UnmanagedObject;
		return (ZcGiMaterialMapNet*)(void*)nint;
	}

	/// <summary>
	/// A null native pointer gives null, so component structs can hold a missing map as null.
	/// </summary>
	internal static unsafe MaterialMap Create(ZcGiMaterialMap* map)
	{
		if (map == null)
		{
			return null;
		}

		return CreateWrapper(map);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public sealed override unsafe bool Equals(object other)
	{
		if (!(other is MaterialMap materialMap))
		{
			return false;
		}

		// Unlike MaterialColor, equality here is decided by the native map comparison, not by
		// pointer identity.
		return ZcGiMaterialMap.Equals(
			(ZcGiMaterialMap*)(void*)GetUnmanagedObject(),
			(ZcGiMaterialMap*)(void*)materialMap.GetUnmanagedObject());
	}

	public sealed override int GetHashCode()
	{
		// Equality is decided by native map content, which is not reachable here, so all maps share one hash.
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator ==(MaterialMap lhs, MaterialMap rhs)
	{
		// A null left side is equal only to a null right side.
		return lhs?.Equals(rhs) ?? rhs is null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator !=(MaterialMap lhs, MaterialMap rhs)
	{
		return !(lhs == rhs);
	}

	public MapFilter Filter =>
		throw new Exception(ErrorStatus.NotImplementedYet, "Unsupported method!");
}
