/*
 * Xref operation kinds, numbered 0 to 7.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum XrefOperation
    {
        XrefAttachOperation = 0,
        XrefBindOperation = 1,
        /// <summary>
        /// Shares value 1 with XrefBindOperation, so code cannot tell the two apart, and a switch
        /// may list only one of them.
        /// </summary>
        XrefXBindOperation = 1,
        XrefDetachOperation = 2,
        XrefOverlayOperation = 3,
        XrefPathOperation = 4,
        XrefReloadOperation = 5,
        XrefResolveOperation = 6,
        XrefUnloadOperation = 7
    }
}
