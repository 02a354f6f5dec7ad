/*
 * Table style bits 0x1 to 0x8. The Flags attribute makes combined values format as comma-separated
 * member names.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Flags]
    [Wrapper("ZcDb::TableStyleFlags")]
    public enum TableStyleFlags
    {
        HorizontalInsideLineFirst = 0x1,
        HorizontalInsideLineSecond = 0x2,
        HorizontalInsideLineThird = 0x4,
        TableStyleModified = 0x8
    }
}
