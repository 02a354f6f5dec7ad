/*
 * Value type describing a font by typeface, bold and italic flags, character set and
 * pitch-and-family code, with no setters on its public properties. Equality compares all five
 * fields, using an ordinal comparison for the typeface, and ToString renders the fields as a
 * parenthesised, comma-separated list.
 */
using System;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	public struct FontDescriptor
	{
		internal bool m_bold;

		internal int m_characterSet;

		internal bool m_italic;

		internal int m_pitchAndFamily;

		internal string m_typeFace;

		public bool Bold
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bold;
			}
		}

		public int CharacterSet => m_characterSet;

		public bool Italic
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_italic;
			}
		}

		public int PitchAndFamily => m_pitchAndFamily;

		public string TypeFace => m_typeFace;

		public FontDescriptor(string typeFace, [MarshalAs(UnmanagedType.U1)] bool bold, [MarshalAs(UnmanagedType.U1)] bool italic, int characters, int pitchAndFamily)
		{
			m_bold = bold;
			m_characterSet = characters;
			m_italic = italic;
			m_pitchAndFamily = pitchAndFamily;
			m_typeFace = typeFace;
		}

		public override int GetHashCode()
		{
			// Uses the default ValueType hash rather than combining the five fields that ==
			// compares.
			return base.GetHashCode();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(FontDescriptor a, FontDescriptor b)
		{
			int result;
			// CompareOrdinal treats two null typefaces as equal and a null against a non-null as
			// different, and it is case-sensitive, so "Arial" and "arial" are not equal.
			if (a.m_bold == b.m_bold && a.m_characterSet == b.m_characterSet && a.m_italic == b.m_italic && a.m_pitchAndFamily == b.m_pitchAndFamily && 0 == string.CompareOrdinal(a.m_typeFace, b.m_typeFace))
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return (byte)result != 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(FontDescriptor a, FontDescriptor b)
		{
			// Defined as the negation of ==, so the two operators always give opposite results.
			return (byte)(((a == b) ? 1u : 0u) == 0 ? 1 : 0) != 0;
		}

		public string ToString(IFormatProvider provider)
		{
			// Bold true, character set 0, italic false, pitch 34 and typeface Arial give
			// (True,0,False,34,Arial) under the invariant culture.
			return string.Format(provider, "({0},{1},{2},{3},{4})", (object)m_bold, (object)m_characterSet, (object)m_italic, (object)m_pitchAndFamily, (object)m_typeFace);
		}

		public override string ToString()
		{
			// A null provider makes string.Format use the current culture.
			return ToString(null);
		}
	}
}
