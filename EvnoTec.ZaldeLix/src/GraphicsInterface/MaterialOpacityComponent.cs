/*
 * Holds an opacity percentage with an optional map as an immutable value. Both constructors take
 * the percentage first and the map second.
 */
using System;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.GraphicsInterface;

public struct MaterialOpacityComponent
{
	internal MaterialMap m_map;

	internal double m_percentage;

	public MaterialMap Map => m_map;

	public double Percentage => m_percentage;

	public MaterialOpacityComponent(double percentage, MaterialMap map)
	{
		m_map = map;
		m_percentage = percentage;
	}

	internal unsafe MaterialOpacityComponent(double percentage, ZcGiMaterialMap* map)
	{
		m_map = MaterialMap.Create(map);
		m_percentage = percentage;
	}

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator ==(MaterialOpacityComponent a, MaterialOpacityComponent b)
	{
		// The map comparison goes through object.Equals, so null maps compare equal and non-null
		// maps compare by native content. Percentages must match exactly as doubles.
		if (object.Equals(a.m_map, b.m_map))
		{
			return a.m_percentage == b.m_percentage;
		}

		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator !=(MaterialOpacityComponent a, MaterialOpacityComponent b)
	{
		return !(a == b);
	}

	public string ToString(IFormatProvider provider)
	{
		// Example: a percentage of 50 with no map formats as "(,50)".
		return string.Format(provider, "({0},{1})", m_map?.ToString(), m_percentage);
	}

	public override string ToString()
	{
		return ToString(null);
	}
}
