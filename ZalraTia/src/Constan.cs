using ZwBase.Metadata;

namespace ZalraTia
{
    /// <summary>
    /// The marks and words the readers and writers put together into XML text and element paths.
    /// </summary>
    [ProgramInfo("AlexSample", "0.1")]
    public static class Constan
    {
        public static readonly string s_strLt = "<";
        public static readonly string s_strGt = ">";
        public static readonly string s_strEndLtSlash = "</";
        public static readonly string s_strLSlash = "/";
        public static readonly string s_strSpace = " ";
        public static readonly string s_strTab = "\t";
        /// <summary>
        /// Indents of levels 0 to 10; s_strTabs[n] holds n tabs.
        /// </summary>
        public static readonly string[] s_strTabs = { "", "\t", "\t\t", "\t\t\t", "\t\t\t\t", "\t\t\t\t\t",
            "\t\t\t\t\t\t", "\t\t\t\t\t\t\t", "\t\t\t\t\t\t\t\t", "\t\t\t\t\t\t\t\t\t", "\t\t\t\t\t\t\t\t\t\t" };
        public static readonly string s_strNewLine = "\n";
        public static readonly string s_strDQuotation = "\"";
        public static readonly string s_strEqual = "=";
        public static readonly string s_strColon = ":";
        public static readonly string s_strQuestion = "?";
        /// <summary>
        /// Heads of the id and name attributes, up to the opening quote of their value.
        /// </summary>
        public static readonly string s_strId = "id=\"";
        public static readonly string s_strName = "name=\"";
        public static readonly string s_strXML = "xml";
        public static readonly string s_strXMLNS = "xmlns";
        public static readonly string s_strEncoding = "encoding=\"";
        public static readonly string s_strXMLHMark = "<?xml version=\"1.0\"";
        public static readonly string s_strXMLTMark = "?>";
        /// <summary>
        /// Separator of the parts of an XMLPath and of registry key paths.
        /// </summary>
        public static readonly string s_strPathSpliter = "\\";
    }

    /// <summary>
    /// Kind of source or target a reader or writer works on.
    /// </summary>
    public enum TerminalType
    {
        Unknown,
        Simple,
        Combine,
        Terminal,
        Text,
        TextFile,
        TextBox,
        File,
        FileSystem,
        XML,
        XmlContainer,
        TYPE_ZIP_STREAM_XML,
        System,
        SystemRegistry,
        Distributor,
    }
}
