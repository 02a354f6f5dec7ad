/*
 * Holds a normal map, its method and a strength as an immutable value that compares all three
 * fields. The internal constructor wraps a native map pointer through MaterialMap.Create.
 */
using System;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.GraphicsInterface;

public struct MaterialNormalMapComponent
{
	internal MaterialMap m_map;

	internal NormalMapMethod m_method;

	internal double m_strength;

	public NormalMapMethod Method => m_method;

	public MaterialMap Map => m_map;

	public double Strength => m_strength;

	public MaterialNormalMapComponent(MaterialMap map, NormalMapMethod method, double strength)
	{
		m_method = method;
		m_map = map;
		m_strength = strength;
	}

	internal unsafe MaterialNormalMapComponent(ZcGiMaterialMap* map, NormalMapMethod method,
		double strength)
	{
		m_map = MaterialMap.Create(map);
		m_method = method;
		m_strength = strength;
	}

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator ==(MaterialNormalMapComponent a, MaterialNormalMapComponent b)
	{
		// The map is compared with object.Equals, so two null maps match. Strength uses exact
		// double equality, so a NaN strength never equals itself and values that differ only by
		// rounding count as different.
		if (object.Equals(a.m_map, b.m_map) && a.m_method == b.m_method)
		{
			return a.m_strength == b.m_strength;
		}

		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator !=(MaterialNormalMapComponent a, MaterialNormalMapComponent b)
	{
		return !(a == b);
	}

	public string ToString(IFormatProvider provider)
	{
		// A null map leaves the first slot empty. The strength is formatted with the given
		// provider, or with the current culture when the provider is null.
		return string.Format(provider, "({0},{1},{2})", m_map?.ToString(), m_method, m_strength);
	}

	public override string ToString()
	{
		return ToString(null);
	}
}
