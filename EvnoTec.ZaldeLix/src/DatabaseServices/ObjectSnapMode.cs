using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>
	/// Object snap codes. The value 6 is not assigned to any member, so the codes are not
	/// contiguous.
	/// </summary>
	[Wrapper("AcDb::OsnapMode")]
	public enum ObjectSnapMode
	{
		/// <summary>Closest point of an object code.</summary>
		ModeNear = 10,
		/// <summary>Tangent point of an object code.</summary>
		ModeTangent = 9,
		/// <summary>Vertical point of an object code.</summary>
		ModePerpendicular = 8,
		/// <summary>Insert point of an object code.</summary>
		ModeIns = 7,
		/// <summary>Quadrant of an object code.</summary>
		ModeQuad = 5,
		/// <summary>Node of an object code.</summary>
		ModeNode = 4,
		/// <summary>Center of an object code.</summary>
		ModeCenter = 3,
		/// <summary>Midpoint of an object code.</summary>
		ModeMid = 2,
		/// <summary>Endpoint of an object code.</summary>
		ModeEnd = 1
	}
}
