/*
 * Update option bits starting at 0x20000; None is zero, and each other member is one bit combined
 * with OR.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum UpdateOption
    {
        None = 0x0,
        SkipFormat = 0x20000,
        UpdateRowHeight = 0x40000,
        UpdateColumnWidth = 0x80000,
        AllowSourceUpdate = 0x100000,
        ForceFullSourceUpdate = 0x200000,
        OverwriteContentModifiedAfterUpdate = 0x400000,
        OverwriteFormatModifiedAfterUpdate = 0x800000,
        ForPreview = 0x1000000,
        IncludeXrefs = 0x2000000
    }
}
