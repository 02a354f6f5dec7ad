/*
 * Drawable attribute bits combined with OR; DrawableNone is zero.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    [Wrapper("SetAttributesFlags")]
    public enum AttributesFlags
    {
        DrawableNone = 0x0,
        DrawableIsAnEntity = 0x1,
        DrawableUsesNesting = 0x2,
        DrawableIsCompoundObject = 0x4,
        DrawableViewIndependentViewportDraw = 0x8,
        DrawableIsInvisible = 0x10,
        DrawableHasAttributes = 0x20,
        DrawableRegenTypeDependentGeometry = 0x40,
        /// <summary>
        /// 0x85 is 0x80 + 0x04 + 0x01, so it includes the entity and compound bits; test it by
        /// comparing the masked value for equality, not for nonzero.
        /// </summary>
        DrawableIsDimension = 0x85,
        DrawableRegenDraw = 0x100
    }
}
