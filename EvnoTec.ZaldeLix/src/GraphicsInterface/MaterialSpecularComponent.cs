/*
 * Holds a specular color, map and gloss as an immutable value. ToString lists them in the order
 * map, gloss, color, which differs from the constructor order color, map, gloss.
 */
using System;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.GraphicsInterface;

public struct MaterialSpecularComponent
{
	internal MaterialColor m_color;

	internal double m_gloss;

	internal MaterialMap m_map;

	public MaterialMap Map => m_map;

	public double Gloss => m_gloss;

	public MaterialColor Color => m_color;

	public MaterialSpecularComponent(MaterialColor color, MaterialMap map, double gloss)
	{
		m_color = color;
		m_gloss = gloss;
		m_map = map;
	}

	internal unsafe MaterialSpecularComponent(ZcGiMaterialColor* color, ZcGiMaterialMap* map,
		double gloss)
	{
		// The map wrapper is created before the color wrapper, and MaterialMap.Create returns null
		// for a null pointer.
		m_map = MaterialMap.Create(map);
		m_gloss = gloss;
		m_color = MaterialColor.Create(color);
	}

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator ==(MaterialSpecularComponent a, MaterialSpecularComponent b)
	{
		// The map is matched with object.Equals and the gloss exactly; only then are the colors
		// compared with ==. This differs from MaterialDiffuseComponent, which compares colors with
		// object.Equals.
		if (object.Equals(a.m_map, b.m_map) && a.m_gloss == b.m_gloss)
		{
			return a.m_color == b.m_color;
		}

		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool operator !=(MaterialSpecularComponent a, MaterialSpecularComponent b)
	{
		return !(a == b);
	}

	public string ToString(IFormatProvider provider)
	{
		return string.Format(provider, "({0},{1},{2})", m_map?.ToString(), m_gloss,
			m_color?.ToString());
	}

	public override string ToString()
	{
		return ToString(null);
	}
}
