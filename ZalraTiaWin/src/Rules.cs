/*
 * Checks names, ids, attribute text and values against fixed regular expressions, and converts
 * text to and from XML entity references. The regexes are compiled once into static fields, and
 * each private Check helper reports whether its regex found a match anywhere in the input. The
 * internal ...Fail wrappers map each kind of input onto one of these helpers. A match means the
 * text holds a forbidden pattern, so a wrapper returns true when the input breaks its rule; the id
 * check is the one exception. IsEntityRef, PunctuatonToEntityRef and EntityRefToPunctuaton handle
 * the five predefined XML entity references.
 */
using System.Text.RegularExpressions;
using System.Collections.Generic;
using ZwBase.Metadata;

namespace ZalraTiaWin
{
    [ProgramInfo("DevTwo", "0.1")]
    internal static class Rules
    {
        #region Field
            
        /// <summary>
        /// IsEntityRef uses exact, case-sensitive list membership, so "&amp;lt" without the
        /// semicolon, "&amp;LT;" or "&amp;lt;x" are not recognised.
        /// </summary>
        private static readonly List<string> m_entityreference = new List<string> { "&lt;", "&gt;", "&amp;", "&apos;", "&quot;" };

        /// <summary>
        /// A match marks a forbidden name: one that begins with "xml" in any case (IgnoreCase), one
        /// whose first character is not a letter or underscore, or one that holds any punctuation,
        /// symbol or whitespace other than '-', '_' and '.' (character-class subtraction). For
        /// example, "9a", "a b" and "XmlFoo" match, while "a-b.c" does not.
        /// </summary>
        private static readonly string symblerule = "^xml|^[^a-zA-Z_]|.*[\\p{P}\\p{S}\\s-[-_.]]";

        /// <summary>
        /// Describes a valid id rather than a forbidden one: either a single digit, or two or more
        /// digits with no leading zero. "0" and "10" match, "01" does not.
        /// </summary>
        private static readonly string idrule = @"^[0-9]$|^[1-9]\d*\d$";

        /// <summary>
        /// Used both for element names and for attribute values: it rejects '/', '&lt;' and '"'.
        /// </summary>
        private static readonly string attsrule = @"[/<""]";

        private static readonly string valuerule = @"[<]";

        private static readonly string namespacevaluerule = @"[<""]";

        private static readonly Regex SymbleRule = new Regex(symblerule, RegexOptions.IgnoreCase);  

        private static readonly Regex IdRule = new Regex(idrule);

        private static readonly Regex AttsRule = new Regex(attsrule);

        private static readonly Regex ValueRule = new Regex(valuerule);

        private static readonly Regex NamespaceValueRule = new Regex(namespacevaluerule);

        #endregion

        #region Function
        private static bool CheckSymbleRule(string s)
        {
            Match match = SymbleRule.Match(s);
            return (match.Success);
        }
        private static bool CheckIdRule(string s)
        {
            Match match = IdRule.Match(s);
            return (match.Success);
        }
        private static bool CheckAttributeRule(string s)
        {
            Match match = AttsRule.Match(s);
            return (match.Success);
        }
        private static bool CheckValueRule(string s)
        {
            Match match = ValueRule.Match(s);
            return (match.Success);
        }
        private static bool CheckNamespaceValueRule(string s)
        {
            Match match = NamespaceValueRule.Match(s);
            return (match.Success);
        }

        internal static bool CheckClassNameRuleFail(string classname)
        {
            return CheckSymbleRule(classname);
        }
        internal static bool CheckNameRuleFail(string name)
        {
            return CheckAttributeRule(name);
        }
        internal static bool CheckNamespaceSymbleRuleFail(string namespacesymble)
        {
            return CheckSymbleRule(namespacesymble);
        }
        internal static bool CheckNamespaceValueRuleFail(string namespacevalue)
        {
            return CheckNamespaceValueRule(namespacevalue);
        }
        /// <summary>
        /// Inverted, unlike the other wrappers, because IdRule describes an acceptable id, so the
        /// check fails when there is no match.
        /// </summary>
        internal static bool CheckIdRuleFail(string id)
        {
            return !CheckIdRule(id);
        }
        internal static bool CheckAttributeSymbleRuleFail(string attributesymble)
        {
            return CheckSymbleRule(attributesymble);
        }
        internal static bool CheckAttributeValueRuleFail(string attributevalue)
        {
            return CheckAttributeRule(attributevalue);
        }
        internal static bool CheckValueRuleFail(string value)
        {
            return CheckValueRule(value);
        }
        internal static bool IsEntityRef(string s)
        {
            return m_entityreference.Contains(s);
        }

        public static string PunctuatonToEntityRef(string s)
        {
            // Null and empty input come back unchanged rather than raising an error.
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }
            string t = s;
            // '&' is replaced first. Otherwise the ampersands added by the later replacements
            // would be escaped again, turning "<" into "&amp;lt;" instead of "&lt;".
            t = t.Replace("&", "&amp;")
                .Replace("<", "&lt;")
                .Replace(">", "&gt;")
                .Replace("'", "&apos;")
                .Replace("\"", "&quot;");
            return t;
        }
        
        public static string EntityRefToPunctuaton(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }
            string t = s;
            // "&amp;" is replaced last so that text such as "&amp;lt;" comes back as "&lt;" and
            // not "<".
            t = t.Replace("&quot;", "\"")
                .Replace("&apos;", "'")
                .Replace("&gt;", ">")
                .Replace("&lt;", "<")
                .Replace("&amp;", "&");
            return t;
        }
        #endregion
    }
}
