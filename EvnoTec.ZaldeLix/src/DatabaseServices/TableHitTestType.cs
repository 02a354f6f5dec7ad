/*
 * Result kind of a table hit test; None is zero and Cell is one.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum TableHitTestType
    {
        Cell = 1,
        None = 0
    }
}
