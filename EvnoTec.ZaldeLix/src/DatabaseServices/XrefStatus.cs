/*
 * Xref status values 0 to 5; NotAnXref is zero and the default.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum XrefStatus
    {
        NotAnXref = 0,
        Resolved = 1,
        Unloaded = 2,
        Unreferenced = 3,
        FileNotFound = 4,
        Unresolved = 5
    }
}
