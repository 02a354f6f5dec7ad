/*
 * Validates registry-derived elements by rewriting names and values instead of rejecting them.
 * Each '/', '<' and '>' is replaced with a fixed marker token, and attribute values pass through
 * unchanged.
 */
using System;
using ZalraTia;
using ZwBase.Metadata;

namespace ZalraTiaWin
{
    [ProgramInfo("DevOne", "0.1")]
    public class SystemRegistryElementValidator : XMLElementRuleValidator
    {
        public static readonly string sLeftSlash = "^-LSESCAPING-^";
        public static readonly string sLt = "^-LTESCAPING-^";
        public static readonly string sGt = "^-GTESCAPING-^";

        internal SystemRegistryElementValidator(Element elm, Document doc)
            : base(elm, doc)
        {
        }

        public override string VerifyNameModify(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                return PunctuatonToEntityRef(name);
            }
            return name;
        }

        public override string VerifyValueModify(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                return PunctuatonToEntityRef(value);
            }
            return value;
        }

        /// <summary>
        /// Returns the value as given and does not call the base implementation for attributes.
        /// </summary>
        public override string  VerifyAddAttribut(string att, string value)
        {
            return value;
        }

        /// <summary>
        /// None of the marker tokens contains '/', '&lt;' or '&gt;', so the chained replacements
        /// cannot re-escape each other's output, whatever order they run in.
        /// </summary>
        public static string PunctuatonToEntityRef(string buf)
        {
            if (string.IsNullOrEmpty(buf))
            {
                return buf;
            }
            return buf.Replace(@"/", sLeftSlash)
                .Replace(@"<", sLt)
                .Replace(@">", sGt);
        }
    }
}
