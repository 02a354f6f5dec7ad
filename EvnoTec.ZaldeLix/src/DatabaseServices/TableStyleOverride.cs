/*
 * Identifies which table style property a table overrides. Values fall in numbered ranges: row
 * properties 1 to 26, border colors 40 to 57, border line weights 70 to 87, border visibility 100
 * to 117 and per-cell properties 130 to 148. No member is zero, so default(TableStyleOverride)
 * matches no name. The gaps between ranges hold no members, so a loop over 1 to 148 must check
 * Enum.IsDefined.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum TableStyleOverride
    {
        TitleSuppressed = 1,
        HeaderSuppressed = 2,
        FlowDirection = 3,
        HorizontalCellMargin = 4,
        VerticalCellMargin = 5,
        /// <summary>
        /// From 6 to 26, each row property takes three consecutive values in Title, Header, Data
        /// order, so value = 6 + 3 * property + row; DataRowFillColor is 6 + 3 * 2 + 2 = 14.
        /// </summary>
        TitleRowColor = 6,
        HeaderRowColor = 7,
        DataRowColor = 8,
        TitleRowFillNone = 9,
        HeaderRowFillNone = 10,
        DataRowFillNone = 11,
        TitleRowFillColor = 12,
        HeaderRowFillColor = 13,
        DataRowFillColor = 14,
        TitleRowAlignment = 15,
        HeaderRowAlignment = 16,
        DataRowAlignment = 17,
        TitleRowTextStyle = 18,
        HeaderRowTextStyle = 19,
        DataRowTextStyle = 20,
        TitleRowTextHeight = 21,
        HeaderRowTextHeight = 22,
        DataRowTextHeight = 23,
        TitleRowDataType = 24,
        HeaderRowDataType = 25,
        DataRowDataType = 26,
        /// <summary>
        /// Each border range uses base + 6 * row + edge. Rows are Title 0, Header 1 and Data 2.
        /// Edges run HorizontalTop, HorizontalInside, HorizontalBottom, VerticalLeft,
        /// VerticalInside, VerticalRight. For example, HeaderVerticalLeftColor is 40 + 6 + 3 = 49.
        /// </summary>
        TitleHorizontalTopColor = 40,
        TitleHorizontalInsideColor = 41,
        TitleHorizontalBottomColor = 42,
        TitleVerticalLeftColor = 43,
        TitleVerticalInsideColor = 44,
        TitleVerticalRightColor = 45,
        HeaderHorizontalTopColor = 46,
        HeaderHorizontalInsideColor = 47,
        HeaderHorizontalBottomColor = 48,
        HeaderVerticalLeftColor = 49,
        HeaderVerticalInsideColor = 50,
        HeaderVerticalRightColor = 51,
        DataHorizontalTopColor = 52,
        DataHorizontalInsideColor = 53,
        DataHorizontalBottomColor = 54,
        DataVerticalLeftColor = 55,
        DataVerticalInsideColor = 56,
        DataVerticalRightColor = 57,
        /// <summary>
        /// Same layout with base 70; DataHorizontalTopLineWeight is 70 + 12 + 0 = 82.
        /// </summary>
        TitleHorizontalTopLineWeight = 70,
        TitleHorizontalInsideLineWeight = 71,
        TitleHorizontalBottomLineWeight = 72,
        TitleVerticalLeftLineWeight = 73,
        TitleVerticalInsideLineWeight = 74,
        TitleVerticalRightLineWeight = 75,
        HeaderHorizontalTopLineWeight = 76,
        HeaderHorizontalInsideLineWeight = 77,
        HeaderHorizontalBottomLineWeight = 78,
        HeaderVerticalLeftLineWeight = 79,
        HeaderVerticalInsideLineWeight = 80,
        HeaderVerticalRightLineWeight = 81,
        DataHorizontalTopLineWeight = 82,
        DataHorizontalInsideLineWeight = 83,
        DataHorizontalBottomLineWeight = 84,
        DataVerticalLeftLineWeight = 85,
        DataVerticalInsideLineWeight = 86,
        DataVerticalRightLineWeight = 87,
        /// <summary>
        /// Same layout with base 100.
        /// </summary>
        TitleHorizontalTopVisibility = 100,
        TitleHorizontalInsideVisibility = 101,
        TitleHorizontalBottomVisibility = 102,
        TitleVerticalLeftVisibility = 103,
        TitleVerticalInsideVisibility = 104,
        TitleVerticalRightVisibility = 105,
        HeaderHorizontalTopVisibility = 106,
        HeaderHorizontalInsideVisibility = 107,
        HeaderHorizontalBottomVisibility = 108,
        HeaderVerticalLeftVisibility = 109,
        HeaderVerticalInsideVisibility = 110,
        HeaderVerticalRightVisibility = 111,
        DataHorizontalTopVisibility = 112,
        DataHorizontalInsideVisibility = 113,
        DataHorizontalBottomVisibility = 114,
        DataVerticalLeftVisibility = 115,
        DataVerticalInsideVisibility = 116,
        DataVerticalRightVisibility = 117,
        CellAlignment = 130,
        CellBackgroundFillNone = 131,
        CellBackgroundColor = 132,
        CellContentColor = 133,
        CellTextStyle = 134,
        CellTextHeight = 135,
        /// <summary>
        /// Cell grid sides run Top, Right, Bottom, Left in each four-value block starting at 136,
        /// 140 and 144, unlike the Left, Inside, Right order at table level.
        /// </summary>
        CellTopGridColor = 136,
        CellRightGridColor = 137,
        CellBottomGridColor = 138,
        CellLeftGridColor = 139,
        CellTopGridLineWeight = 140,
        CellRightGridLineWeight = 141,
        CellBottomGridLineWeight = 142,
        CellLeftGridLineWeight = 143,
        CellTopVisibility = 144,
        CellRightVisibility = 145,
        CellBottomVisibility = 146,
        CellLeftVisibility = 147,
        CellDataType = 148,
    }
}
