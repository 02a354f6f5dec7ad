/*
 * Value type that carries the settings of one plot style in plain fields. Each public property
 * reads or writes its backing field directly with no range check, so any int or double value is
 * accepted. The bool accessors carry MarshalAs U1, so each flag is marshaled as a single byte
 * rather than the default four-byte BOOL.
 */
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("OdPsPlotStyleData")]
	public partial struct PlotStyleData
	{
		internal bool			bAdaptiveLinetype;
		internal bool			bGrayScaleOn;
		internal bool			bDitherOn;
		internal double			dLinePatternSize;
		internal double			dLineweight;
		internal int			iScreening;
		internal int			iColorPolicy;
		internal int			iPhysicalPenNumber;
		internal int			iVirtualPenNumber;
		internal LineType		enLineType;
		internal FillStyle		enFillStyle;
		internal LineEndStyle	enLineEndStyle;
		internal LineJoinStyle	enLineJoinStyle;
		internal EntityColor	entColor;

		/// <summary>
		/// Defined as the negation of ==, so the two operators cannot disagree, and any change to
		/// equality belongs in ==.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator != (PlotStyleData a, PlotStyleData b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Because this is a struct, setting a property changes only the variable it is called on;
		/// a PlotStyleData read from another property must be edited as a local and then
		/// reassigned.
		/// </summary>
		public bool AdaptiveLinetype
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return bAdaptiveLinetype;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				bAdaptiveLinetype = value;
			}
		}
		
		public bool GrayScaleOn
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return bGrayScaleOn;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				bGrayScaleOn = value;
			}
		}
		
		public bool DitherOn
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return bDitherOn;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				bDitherOn = value;
			}
		}
		
		public double LinePatternSize
		{
			get
			{
				return dLinePatternSize;
			}
			set
			{
				dLinePatternSize = value;
			}
		}
		public double Lineweight
		{
			get
			{
				return dLineweight;
			}
			set
			{
				dLineweight = value;
			}
		}
		public int Screening
		{
			get
			{
				return iScreening;
			}
			set
			{
				iScreening = value;
			}
		}
		public int ColorPolicy
		{
			get
			{
				return iColorPolicy;
			}
			set
			{
				iColorPolicy = value;
			}
		}
		public int PhysicalPenNumber
		{
			get
			{
				return iPhysicalPenNumber;
			}
			set
			{
				iPhysicalPenNumber = value;
			}
		}
		public int VirtualPenNumber
		{
			get
			{
				return iVirtualPenNumber;
			}
			set
			{
				iVirtualPenNumber = value;
			}
		}
		/// <summary>
		/// The cast in each enum getter converts the field to its own type and changes nothing.
		/// </summary>
		public LineType LineType
		{
			get
			{
				return (LineType)enLineType;
			}
			set
			{
				enLineType = value;
			}
		}
		public FillStyle FillStyle
		{
			get
			{
				return (FillStyle)enFillStyle;
			}
			set
			{
				enFillStyle = value;
			}
		}
		public LineEndStyle LineEndStyle
		{
			get
			{
				return (LineEndStyle)enLineEndStyle;
			}
			set
			{
				enLineEndStyle = value;
			}
		}
		public LineJoinStyle LineJoinStyle
		{
			get
			{
				return (LineJoinStyle)enLineJoinStyle;
			}
			set
			{
				enLineJoinStyle = value;
			}
		}
		public EntityColor Color
		{
			get
			{
				return entColor;
			}
			set
			{
				entColor = value;
			}
		}

	}
}
