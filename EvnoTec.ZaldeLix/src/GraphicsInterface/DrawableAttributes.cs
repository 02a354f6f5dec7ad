namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    /// <summary>
    /// Values are bits, but IsDimension is 0x85, which also sets IsAnEntity, IsCompoundObject and
    /// the 0x80 bit. A test for the IsDimension flag must compare all three bits, not check for a
    /// nonzero result.
    /// </summary>
    public enum DrawableAttributes
    {
        /// Summary:
        ///     The object does not have any special attributes.
        None = 0x0,
        /// Summary:
        ///     The object is an ZcDbEntity , which is necessary for entity selection and
        ///     visual highlighting.
        IsAnEntity = 0x1,
        /// Remarks:
        ///     For example, a ZcDbBlockReference object uses the ZcGiWorldDraw nested entity
        ///     to decompose an external ZcDbBlockTableRecord object into regions that can
        ///     be individually highlighted.
        UsesNesting = 0x2,
        /// Summary:
        ///     The object contains multiple ZcDbEntity objects. A ZcDbBlockReference is
        ///     an example of a compound object.
        IsCompoundObject = 0x4,
        /// Summary:
        ///     The object should be drawn when highlighting a viewport object to preview
        ///     the viewport. A ZcDbViewportTableRecord object is an example.
        ViewIndependentViewportDraw = 0x8,
        /// Summary:
        ///     The object should not be drawn in the graphics window. A ZcDbViewportTableRecord
        ///     object is an example.
        IsInvisible = 0x10,
        /// Summary:
        ///     The ZcDbEntity object has attached ZcDbAttribute objects. A ZcDbBlockReference
        ///     object is an example.
        HasAttributes = 0x20,
        /// Summary:
        ///     The ZcDbEntity object is regenerated from scratch each time its geometry
        ///     is read for graphical display purposes by a drawing database (ZcDbDatabase).
        ///     A ZcDbDimension object is an example.
        RegenTypeDependentGeometry = 0x40,
        /// Summary:
        ///     The object is a ZcDbDimension.
        IsDimension = 0x85,
        /// Summary:
        ///     The ZcDbEntity object should always be regenerated. This causes the drawable
        ///     to be conservative, and OR the entity's World Draw bounds.
        RegenDraw = 0x100,
        /// Summary:
        ///     The ZcDbEntity object is drawn on standard display quality using the yet
        ///     untapped and more efficient method WorldLineDraw().
        StandardDisplaySingleLOD = 0x200,
        /// Summary:
        ///     The ZcDbEntity object is drawn on shaded display quality using the yet 
        ///     untapped and more efficient method WorldLineDraw().
        ShadedDisplaySingleLOD = 0x400,
        /// Summary:
        ///     The ZcDbEntity object is not be drawn according to ZcDbViewport::isVisibleInViewport().
        ViewDependentViewportDraw = 0x800,
        /// Summary:
        ///     The ZcDbEntity object is not be drawn according to ZcDbViewport::isVisibleInBlockPlacement().
        BlockDependentViewportDraw = 0x1000,
        /// Summary:
        ///     The Entity object is an external reference
        IsExternalReference = 0x2000,
        /// Summary:
        ///     The Entity object is not plottable
        NotPlottable = 0x4000
    }
}
