/*
 * Wraps a native text entity and translates between its separate horizontal and vertical alignment
 * modes and a single AttachmentPoint. The Justify getter picks a row from VerticalMode and then a
 * column from HorizontalMode. The setter splits an AttachmentPoint back into both modes and writes
 * them. For the 24 points named here, the two mappings are exact inverses, and any mode pair or
 * point outside them ends up as BaseAlign.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Runtime.Wrapper("ZcDbText")]
	public partial class DBText : Entity
	{
		/// <summary>
		/// The constructor only passes the native pointer and the autoDelete flag to Entity.
		/// </summary>
		internal DBText(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}

		internal unsafe ZcDbText* GetUnmanagedObject()
		{
			// Gives a typed view of UnmanagedObject for native calls; a null reference yields a
			// null pointer.
			return (ZcDbText*)((this == null) ? IntPtr.Zero : UnmanagedObject).ToPointer();
		}

		public int CorrectSpelling()
		{
			throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
		}
		/// <summary>
		///  Gets and sets the justification point associated with this text.
		/// </summary>
		[Category("Text")]
		public AttachmentPoint Justify
		{
			// The nested ifs test the vertical mode against TextBase, TextBottom, TextVerticalMid
			// and TextTop, in that order.
			get
			{
				// VerticalMode is read once to choose the row, and HorizontalMode is read once
				// inside that row's switch.
				TextVerticalMode verticalMode = VerticalMode;
				if (verticalMode != TextVerticalMode.TextBase)
				{
					if (verticalMode != TextVerticalMode.TextBottom)
					{
						if (verticalMode != TextVerticalMode.TextVerticalMid)
						{
							if (verticalMode != TextVerticalMode.TextTop)
							{
								// A vertical mode other than the four handled ones returns
								// BaseAlign without reading HorizontalMode.
								return AttachmentPoint.BaseAlign;
							}
							// This is the top row. For example, TextTop with TextRight returns
							// TopRight.
							switch (HorizontalMode)
							{
							case TextHorizontalMode.TextLeft:
								return AttachmentPoint.TopLeft;
							case TextHorizontalMode.TextCenter:
								return AttachmentPoint.TopCenter;
							case TextHorizontalMode.TextRight:
								return AttachmentPoint.TopRight;
							case TextHorizontalMode.TextAlign:
								return AttachmentPoint.TopAlign;
							case TextHorizontalMode.TextMid:
								return AttachmentPoint.TopMid;
							case TextHorizontalMode.TextFit:
								return AttachmentPoint.TopFit;
							default:
								// In every row, an unlisted horizontal mode falls back to
								// BaseAlign and not to a point in the current row.
								return AttachmentPoint.BaseAlign;
							}
						}
						else
						{
							// This is the middle row, reached for TextVerticalMid.
							switch (HorizontalMode)
							{
							case TextHorizontalMode.TextLeft:
								return AttachmentPoint.MiddleLeft;
							case TextHorizontalMode.TextCenter:
								return AttachmentPoint.MiddleCenter;
							case TextHorizontalMode.TextRight:
								return AttachmentPoint.MiddleRight;
							case TextHorizontalMode.TextAlign:
								return AttachmentPoint.MiddleAlign;
							case TextHorizontalMode.TextMid:
								return AttachmentPoint.MiddleMid;
							case TextHorizontalMode.TextFit:
								return AttachmentPoint.MiddleFit;
							default:
								return AttachmentPoint.BaseAlign;
							}
						}
					}
					else
					{
						// This is the bottom row, reached for TextBottom.
						switch (HorizontalMode)
						{
						case TextHorizontalMode.TextLeft:
							return AttachmentPoint.BottomLeft;
						case TextHorizontalMode.TextCenter:
							return AttachmentPoint.BottomCenter;
						case TextHorizontalMode.TextRight:
							return AttachmentPoint.BottomRight;
						case TextHorizontalMode.TextAlign:
							return AttachmentPoint.BottomAlign;
						case TextHorizontalMode.TextMid:
							return AttachmentPoint.BottomMid;
						case TextHorizontalMode.TextFit:
							return AttachmentPoint.BottomFit;
						default:
							return AttachmentPoint.BaseAlign;
						}
					}
				}
				else
				{
					// This is the baseline row, reached for TextBase.
					switch (HorizontalMode)
					{
					case TextHorizontalMode.TextLeft:
						return AttachmentPoint.BaseLeft;
					case TextHorizontalMode.TextCenter:
						return AttachmentPoint.BaseCenter;
					case TextHorizontalMode.TextRight:
						return AttachmentPoint.BaseRight;
					case TextHorizontalMode.TextAlign:
						// TextAlign on the baseline gives BaseAlign, which is the same value used
						// as the fallback.
						return AttachmentPoint.BaseAlign;
					case TextHorizontalMode.TextMid:
						return AttachmentPoint.BaseMid;
					case TextHorizontalMode.TextFit:
						return AttachmentPoint.BaseFit;
					default:
						return AttachmentPoint.BaseAlign;
					}
				}
			}
			// Splits the point into its horizontal and vertical parts and then writes both modes.
			// For example, MiddleFit sets TextFit and TextVerticalMid, which the getter maps back
			// to MiddleFit.
			set
			{
				TextVerticalMode verticalMode;
				// These defaults form BaseAlign, so an AttachmentPoint without a case below is
				// stored as TextAlign with TextBase.
				TextHorizontalMode horizontalMode = TextHorizontalMode.TextAlign;
				verticalMode = TextVerticalMode.TextBase;
				switch (value)
				{
				// Every case sets both modes, so the defaults above matter only when no case
				// matches.
				case AttachmentPoint.TopLeft:
					horizontalMode = TextHorizontalMode.TextLeft;
					verticalMode = TextVerticalMode.TextTop;
					break;
				case AttachmentPoint.TopCenter:
					horizontalMode = TextHorizontalMode.TextCenter;
					verticalMode = TextVerticalMode.TextTop;
					break;
				case AttachmentPoint.TopRight:
					horizontalMode = TextHorizontalMode.TextRight;
					verticalMode = TextVerticalMode.TextTop;
					break;
				case AttachmentPoint.MiddleLeft:
					horizontalMode = TextHorizontalMode.TextLeft;
					verticalMode = TextVerticalMode.TextVerticalMid;
					break;
				case AttachmentPoint.MiddleCenter:
					horizontalMode = TextHorizontalMode.TextCenter;
					verticalMode = TextVerticalMode.TextVerticalMid;
					break;
				case AttachmentPoint.MiddleRight:
					horizontalMode = TextHorizontalMode.TextRight;
					verticalMode = TextVerticalMode.TextVerticalMid;
					break;
				case AttachmentPoint.BottomLeft:
					horizontalMode = TextHorizontalMode.TextLeft;
					verticalMode = TextVerticalMode.TextBottom;
					break;
				case AttachmentPoint.BottomCenter:
					horizontalMode = TextHorizontalMode.TextCenter;
					verticalMode = TextVerticalMode.TextBottom;
					break;
				case AttachmentPoint.BottomRight:
					horizontalMode = TextHorizontalMode.TextRight;
					verticalMode = TextVerticalMode.TextBottom;
					break;
				case AttachmentPoint.BaseLeft:
					horizontalMode = TextHorizontalMode.TextLeft;
					verticalMode = TextVerticalMode.TextBase;
					break;
				case AttachmentPoint.BaseCenter:
					horizontalMode = TextHorizontalMode.TextCenter;
					verticalMode = TextVerticalMode.TextBase;
					break;
				case AttachmentPoint.BaseRight:
					horizontalMode = TextHorizontalMode.TextRight;
					verticalMode = TextVerticalMode.TextBase;
					break;
				// BaseAlign has its own case even though it repeats the defaults.
				case AttachmentPoint.BaseAlign:
					horizontalMode = TextHorizontalMode.TextAlign;
					verticalMode = TextVerticalMode.TextBase;
					break;
				// The Align cases pair TextAlign with each remaining vertical mode.
				case AttachmentPoint.BottomAlign:
					horizontalMode = TextHorizontalMode.TextAlign;
					verticalMode = TextVerticalMode.TextBottom;
					break;
				case AttachmentPoint.MiddleAlign:
					horizontalMode = TextHorizontalMode.TextAlign;
					verticalMode = TextVerticalMode.TextVerticalMid;
					break;
				case AttachmentPoint.TopAlign:
					horizontalMode = TextHorizontalMode.TextAlign;
					verticalMode = TextVerticalMode.TextTop;
					break;
				// The Fit cases pair TextFit with each vertical mode. For example, TopFit becomes
				// TextFit and TextTop.
				case AttachmentPoint.BaseFit:
					horizontalMode = TextHorizontalMode.TextFit;
					verticalMode = TextVerticalMode.TextBase;
					break;
				case AttachmentPoint.BottomFit:
					horizontalMode = TextHorizontalMode.TextFit;
					verticalMode = TextVerticalMode.TextBottom;
					break;
				case AttachmentPoint.MiddleFit:
					horizontalMode = TextHorizontalMode.TextFit;
					verticalMode = TextVerticalMode.TextVerticalMid;
					break;
				case AttachmentPoint.TopFit:
					horizontalMode = TextHorizontalMode.TextFit;
					verticalMode = TextVerticalMode.TextTop;
					break;
				// The Mid cases pair TextMid with each vertical mode. For example, BottomMid
				// becomes TextMid and TextBottom.
				case AttachmentPoint.BaseMid:
					horizontalMode = TextHorizontalMode.TextMid;
					verticalMode = TextVerticalMode.TextBase;
					break;
				case AttachmentPoint.BottomMid:
					horizontalMode = TextHorizontalMode.TextMid;
					verticalMode = TextVerticalMode.TextBottom;
					break;
				case AttachmentPoint.MiddleMid:
					horizontalMode = TextHorizontalMode.TextMid;
					verticalMode = TextVerticalMode.TextVerticalMid;
					break;
				case AttachmentPoint.TopMid:
					horizontalMode = TextHorizontalMode.TextMid;
					verticalMode = TextVerticalMode.TextTop;
					break;
				}
				// Both properties are written, the horizontal one first. Justify keeps no field of
				// its own and only reads and writes these two modes.
				HorizontalMode = horizontalMode;
				VerticalMode = verticalMode;
			}
		}
	}
}
