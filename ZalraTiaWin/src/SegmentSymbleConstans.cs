/*
 * Holds the line markers the text formatters match on, with CRLF as the separator they put between
 * lines.
 */
using ZwBase.Metadata;
using ZwBase;
using ZalraTia;
using ZwWinBase;

namespace ZalraTiaWin
{
    [ProgramInfo("Developer One", "0.1")]
    public static class SegmentSymbleConstans
    {
        public static readonly string m_NewLine = "\r\n";

        public static readonly string m_ThreeAsterisks = "***";

        public static readonly string m_TwoAsterisks = "**";

        public static readonly string m_OneStar = "*";

        public static readonly string m_SlashComment = "//";

        public static readonly string m_SemiColon = ";";

        /// <summary>
        /// The readers only use the first character of these two.
        /// </summary>
        public static readonly string m_LeftBracket = "(";

        public static readonly string m_RightBracket = ")";

    }
}
