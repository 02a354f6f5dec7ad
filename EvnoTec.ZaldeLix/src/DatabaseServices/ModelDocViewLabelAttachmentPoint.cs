/*
 * Attaches a model documentation view label above (0) or below (1) the view; above is the default.
 */
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbModelDocViewStyle::AttachmentPoint")]
	public enum ModelDocViewLabelAttachmentPoint
	{
		AboveView = 0,
		BelowView = 1,
	}
}
