/*
 * Resource string IDs passed to FromZRX.LoadRes, each paired at its call site with a fallback
 * text.
 */
namespace WinFormDebugHelper
{
    public class AppRes
    {
        public const uint IDS_OK = 142;
        public const uint IDS_Cancel = 143;
        public const uint IDS_DbgHlp_WinFormDebugHelper = 237;
        public const uint IDS_DbgHlp_Msg = 238;
        public const uint IDS_DbgHlp_Refresh = 239;
        public const uint IDS_DbgHlp_Run = 240;
        public const uint IDS_DbgHlp_Warning = 241;
    }
}
