/*
 * Holds a refraction index and an optional map as an immutable value. The internal constructor
 * wraps the native map pointer with MaterialMap.Create, which yields null for a null pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.GraphicsInterface;

public struct MaterialRefractionComponent
{
	internal double m_index;

	internal MaterialMap m_map;

	public MaterialMap Map => m_map;

	public double Index => m_index;

	public MaterialRefractionComponent(double index, MaterialMap map)
	{
		m_map = map;
		m_index = index;
	}

	internal unsafe MaterialRefractionComponent(double index, ZcGiMaterialMap* map)
	{
		m_map = MaterialMap.Create(map);
		m_index = index;
	}

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator ==(MaterialRefractionComponent a, MaterialRefractionComponent b)
	{
		// Equal only when the maps match under object.Equals and the indices are exactly equal
		// doubles, so an index of NaN never matches.
		if (object.Equals(a.m_map, b.m_map))
		{
			return a.m_index == b.m_index;
		}

		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator !=(MaterialRefractionComponent a, MaterialRefractionComponent b)
	{
		return !(a == b);
	}

	public string ToString(IFormatProvider provider)
	{
		// Example: index 1.5 with no map gives "(,1.5)" under a culture that uses a dot as the
		// decimal separator.
		return string.Format(provider, "({0},{1})", m_map?.ToString(), m_index);
	}

	public override string ToString()
	{
		return ToString(null);
	}
}
