/*
 * Pairs a material color with a material map as an immutable value. The internal constructor
 * builds both wrappers from native pointers, and MaterialMap.Create returns null for a null map
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.GraphicsInterface;

public struct MaterialDiffuseComponent
{
	internal MaterialColor m_color;

	internal MaterialMap m_map;

	public MaterialColor Color => m_color;

	public MaterialMap Map => m_map;

	public MaterialDiffuseComponent(MaterialColor color, MaterialMap map)
	{
		m_color = color;
		m_map = map;
	}

	internal unsafe MaterialDiffuseComponent(ZcGiMaterialColor* color, ZcGiMaterialMap* map)
	{
		m_color = MaterialColor.Create(color);
		m_map = MaterialMap.Create(map);
	}

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator ==(MaterialDiffuseComponent a, MaterialDiffuseComponent b)
	{
		// object.Equals treats two nulls as equal and a single null as unequal; otherwise it uses
		// the overrides, so colors match by native identity and maps by native content.
		if (object.Equals(a.m_color, b.m_color))
		{
			return object.Equals(a.m_map, b.m_map);
		}

		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator !=(MaterialDiffuseComponent a, MaterialDiffuseComponent b)
	{
		return !(a == b);
	}

	public string ToString(IFormatProvider provider)
	{
		// Null members format as empty, so a component with neither color nor map prints "(,)".
		return string.Format(provider, "({0},{1})", m_color?.ToString(), m_map?.ToString());
	}

	public override string ToString()
	{
		return ToString(null);
	}
}
