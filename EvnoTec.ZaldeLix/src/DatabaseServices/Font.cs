/*
 * Stores a font name and a TrueType flag behind read-only properties; the U1 marshalling
 * attributes make the flag cross native calls as one byte.
 */
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public struct Font
	{
		internal string m_name;

		internal bool m_isTrueType;

		public Font(string name, [MarshalAs(UnmanagedType.U1)] bool isTrueType)
		{
			m_name = name;
			m_isTrueType = isTrueType;
		}

		public string Name => m_name;

		public bool IsTrueType
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_isTrueType;
			}
		}
	}
}
