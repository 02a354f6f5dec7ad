using System;
using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>
	/// Bit flags that can be combined. Each member is a distinct power of two from 1 to 512, so
	/// Color | Layer is 3.
	/// </summary>
	[Flags]
	[Wrapper("ZcDbMatchProperties::Flags")]
	public enum MatchPropertiesFlags
	{
		/// <summary>The hatch and fill property of entity.</summary>
		Hatch = 128,

		/// <summary>The layer property of entity.</summary>
		Layer = 2,

		/// <summary>The plot style name property of entity.</summary>
		PlotStyleName = 512,

		/// <summary>The linetype scale property of entity.</summary>
		LinetypeScale = 16,

		/// <summary>The color property of entity.</summary>
		Color = 1,

		/// <summary>The thickness property of entity.</summary>
		Thickness = 8,

		/// <summary>The linetype property of entity.</summary>
		Linetype = 4,

		/// <summary>The lineweight  property of entity.</summary>
		LineWeight = 256,

		/// <summary>The dimension property of entity.</summary>
		Dimension = 64,

		/// <summary>The text information property of entity.</summary>
		Text = 32,
	}
}
