/*
 * Draw option bits 0x1, 0x20, 0x100 and 0x200, combined with OR; None is zero.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum DrawFlags
    {
        None = 0x0,
        DrawBackfaces = 0x1,
        DrawNoLineWeight = 0x20,
        DrawFillTextBoundaryStart = 0x100,
        DrawFillTextBoundaryEnd = 0x200
    }
}
