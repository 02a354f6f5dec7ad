using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;

using ZwBase;
using ZwBase.Metadata;

namespace ZalraTia
{
    /// <summary>
    /// a object of this class is a short-life object, it is created only when there's a considerable reason
    /// to create it. And it is destroyed immediately walking process has finished.
    /// </summary>
    [ProgramInfo("AlexSample", "0.1")]
    public sealed class SearchPolicy : IDisposable
    {

        #region matching function define
        /// <summary>
        /// String matcher function "type" define, using when you don't want to use the predefined string
        /// matching method but a variation of them or a new method.
        /// </summary>
        public delegate bool StringMatcher(SearchPolicy ctx, string str1, string str2);
        #endregion
        #region private members

        /// <summary>
        /// search path
        /// </summary>
        XMLPath m_searchRoot = null;
        /// <summary>
        /// what to search
        /// </summary>
        string m_searchValue = null;
        /// <summary>
        /// which field of element to search in, the specific 
        /// Element.Fields must not be zero.
        /// </summary>
        Element.Fields m_searchFields = ZalraTia.Element.Fields.Name;
        /// <summary>
        /// if only to search the leaf element
        /// </summary>
        bool m_bSearchLeafOnly = true;
        /// <summary>
        /// if function should exit immediately when found
        /// </summary>
        bool m_bExitWhenFound = true;
        /// <summary>
        /// the string search method
        /// </summary>
        SearchMethod m_searchMethod = SearchMethod.CaseSensitive;
        /// <summary>
        /// cache for Regular Expressions, when the method is "Reguler"
        /// should be valid (not null)
        /// </summary>
        Regex m_regex = null;

        /// <summary>
        /// cache for result found.
        /// </summary>
        List<Element> m_results = null;
        /// <summary>
        /// string matching function table. the index in the table corresponding
        /// to the value of SearchMethod enum, delegate instance can be modify
        /// to add new matching policy.
        /// </summary>
        StringMatcher[] m_dgMatchers = new StringMatcher[5]{
                                                              new StringMatcher(SearchPolicy.CaseInsensitiveMatcher),
                                                              new StringMatcher(SearchPolicy.CaseSensitiveMatcher),
                                                              new StringMatcher(SearchPolicy.FuzzyMatcher),
                                                              new StringMatcher(SearchPolicy.CaseSensitiveFuzzyMatcher),
                                                              new StringMatcher(SearchPolicy.RegulerMatcher),
                                                           };
        #endregion
        #region constructors
        /// <summary>
        /// default contructor
        /// </summary>
        public SearchPolicy() { }

        /// <summary>
        /// construct a SearchPolicy to search in "ser" for "f" in "tr" elements.
        /// you can only search one kind of element by one search.
        /// </summary>
        /// <param name="fields">kind of elements to search in.</param>
        /// <param name="searchFrom">a xml path to Begin with</param>
        /// <param name="searchFor">search for whit</param>
        /// <param name="bLeafOnly">if search for leaf only</param>
        /// <param name="bExitWhenFound">if exit the search policy when something has been found</param>
        public SearchPolicy(Element.Fields fields, XMLPath searchFrom, string searchFor,
            SearchMethod method, bool bLeafOnly, bool bExitWhenFound)
        {
            // why not give property value directly ? just for security
            Fields = fields;
            // The path is stored as given, and the search policy disposes it on Dispose.
            BeginAt = searchFrom;
            // These assignments go through the property setters so the constructor applies the
            // same zero, empty and range checks as later assignments.
            SearchFor = searchFor;
            LeafOnly = bLeafOnly;
            ExitWhenFound = bExitWhenFound;
            Method = method;
        }
        #endregion
        #region public properties
        /// <summary>
        /// the root for search
        /// </summary>
        public XMLPath BeginAt
        {
            get { return m_searchRoot; }
            set { m_searchRoot = value; }
        }
        /// <summary>
        /// indicate if will search the leaf element only.
        /// when has found, whether terminate the search or not
        /// and deciding by property "ExitWhenFound"
        /// </summary>
        public bool LeafOnly
        {
            get { return m_bSearchLeafOnly; }
            set { m_bSearchLeafOnly = value; }
        }

        /// <summary>
        /// indicate if search should be terminated when something 
        /// has been found.
        /// </summary>
        public bool ExitWhenFound
        {
            get { return m_bExitWhenFound; }
            set { m_bExitWhenFound = value; }
        }

        /// <summary>
        /// Set/Gets the field of element to search in.
        /// it must not be valid value ref to ZalraTia.Element.Fields, you only
        /// can search in on kind of field at one time.
        /// </summary>
        public Element.Fields Fields
        {
            get { return m_searchFields; }
            set
            {
                // Zero is the only value refused, so any nonzero combination of Element.Fields
                // bits is accepted.
                if (value == 0)
                    throw new InvalidOperationException("you must specify one or more search field");
                m_searchFields = value;
            }
        }

        /// <summary>
        /// Set/Gets the string to search for. it couldn't be null  or empty
        /// </summary>
        public string SearchFor
        {
            get { return m_searchValue; }
            set
            {
                // An empty or null search string is refused here, so Matching and
                // RegularExpression only hit their own empty checks if this setter was bypassed.
                if (string.IsNullOrEmpty(value))
                    throw new InvalidOperationException("are you search for nothing?");
                m_searchValue = value;
                m_regex = null;
            }
        }

        /// <summary>
        /// Set/Gets the method to compare string.
        /// there's two way we can call this function:
        /// 1> each parameter has a constant legth
        /// 2> or has a delegate array, SearchMethod.XXX is index to the array.
        /// </summary>
        public SearchMethod Method
        {
            get { return m_searchMethod; }
            set
            {
                // Values 0 to 4 pass this check, and each one is used directly as an index into
                // m_dgMatchers, so the upper bound must match that table's size. The value 3 is
                // Fuzzy | CaseSensitive, which selects CaseSensitiveFuzzyMatcher at index 3. A
                // negative value is not rejected here.
                if (SearchMethod.Reguler < value)
                    throw new InvalidOperationException("Illegal search method");
                m_searchMethod = value;
            }
        }
        /// <summary>
        /// Get a list item of element that match for the search condition
        /// </summary>
        public Element[] Result
        {
            get
            {
                // An empty result gives null rather than a zero-length array, so callers must
                // check for null or use HasFound.
                if (m_results == null || m_results.Count <= 0)
                    return null;
                // The results are copied so that callers cannot change the internal list through
                // the returned array.
                Element[] elms = new Element[m_results.Count];
                m_results.CopyTo(elms);
                return elms;
            }
        }

        /// <summary>
        /// Get the regular expression, it is valid when the method
        /// is "Reguler"
        /// </summary>
        public Regex RegularExpression
        {
            get
            {
                // The regex is compiled once and cached until SearchFor is set again, which clears
                // the cached pattern.
                if (m_regex != null)
                    return m_regex;
                // This tests the Reguler bit rather than equality, so any method value with bit 4
                // set gets a regex built from SearchFor.
                if ((Method & SearchMethod.Reguler) == 0)
                    throw new InvalidOperationException
                       ("regular expression is valid only when the search method is \"Reguler\"");
                if (string.IsNullOrEmpty(SearchFor))
                    throw new InvalidOperationException("are you search for nothing?");
                // An invalid pattern in SearchFor makes this constructor throw the first time a
                // match is attempted, not when SearchFor is set.
                m_regex = new Regex(SearchFor);
                return m_regex;
            }
        }

        /// <summary>
        /// Get if has found some thing
        /// </summary>
        public bool HasFound
        {
            get
            {
                return (m_results != null && m_results.Count > 0);
            }
        }

        /// <summary>
        /// Get/Set the string matching delegate for various MatchingMethod, it could be
        /// legal to change the String Matcher delegate of predefined search method
        /// , and it could be illegal either if you assign a null to the SearchMethod
        /// that you hasn't defined. So, pay more attention if you change the behaviors
        /// of matching methods.
        /// </summary>
        private StringMatcher Matcher
        {
            // The current Method is used directly as the array index, so the matcher slot follows
            // whatever Method holds at call time.
            get { return m_dgMatchers[(int)m_searchMethod]; }
            set { m_dgMatchers[(int)m_searchMethod] = value; }
        }
        #endregion
        #region predefined string matching function
        /// <summary>
        /// Case Insensitive matcher
        /// </summary>
        /// <param name="ctx">SearchPolicy</param>
        /// <param name="str1">lhs string</param>
        /// <param name="str2">rhs string</param>
        static bool CaseInsensitiveMatcher(SearchPolicy ctx, string str1, string str2)
        {
            // Two null strings compare equal, and a null never equals a non-null string.
            return String.Equals(str1, str2, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Case Sensitive matcher
        /// </summary>
        /// <param name="ctx">SearchPolicy</param>
        /// <param name="str1">lhs string</param>
        /// <param name="str2">rhs string</param>
        static bool CaseSensitiveMatcher(SearchPolicy ctx, string str1, string str2)
        {
            return String.Equals(str1, str2, StringComparison.CurrentCulture);
        }

        /// <summary>
        /// Fuzzy(Ignore case) string matcher
        /// </summary>
        /// <param name="ctx">SearchPolicy</param>
        /// <param name="str1">lhs string</param>
        /// <param name="str2">rhs string</param>
        static bool FuzzyMatcher(SearchPolicy ctx, string str1, string str2)
        {
            // This is a substring test where str2 is the needle. For example, "ab" matches "xABy"
            // under ignore-case. A null str1 throws here rather than returning false.
            return (str1.IndexOf(str2, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        /// <summary>
        /// Case sensitive Fuzzy string matcher
        /// </summary>
        /// <param name="ctx">SearchPolicy</param>
        /// <param name="str1">lhs string</param>
        /// <param name="str2">rhs string</param>
        static bool CaseSensitiveFuzzyMatcher(SearchPolicy ctx, string str1, string str2)
        {
            return (str1.IndexOf(str2, StringComparison.CurrentCulture) >= 0);
        }



        /// <summary>
        /// string mathcing with regular expression
        /// </summary>
        static bool RegulerMatcher(SearchPolicy ctx, string str1, string str2)
        {
            if (ctx.RegularExpression == null)
                throw new LogicalException("SearchPolicy", "RegulerMatcher", "null regular expressions");
            // str2 is not used here, because the pattern comes from the cached RegularExpression
            // of ctx.
            return ctx.RegularExpression.Match(str1).Success;
        }

        #endregion
        #region public functions
        /// <summary>
        /// Free unmanaged resource and suppress the finalizer.
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalization here matters only if a finalizer exists elsewhere in the
            // hierarchy, because this sealed class declares none.
            Dispose(true); /* user call Dispose */
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// get string matcher for "Ex". it is called by ElementSearcher only.
        /// </summary>
        /// <param name="method">the method corresponding to</param>
        public StringMatcher GetStringMatcher(SearchMethod method)
        {
            // Out-of-range methods return null instead of throwing, unlike the Method setter.
            if (SearchMethod.Reguler < method)
                return null;
            return m_dgMatchers[(int)method];
        }

        /// <summary>
        /// set string matcher for "Ex". it is called by ElementSearcher only.
        /// </summary>
        /// <param name="method">the method corresponding to</param>
        public void SetStringMatcher(SearchMethod method, StringMatcher matcher)
        {
            // A null matcher or an out-of-range method is ignored without any error, so a slot can
            // be replaced but never cleared to null through this call.
            if (matcher == null || SearchMethod.Reguler < method)
                return;
            m_dgMatchers[(int)method] = matcher;
        }

        #endregion
        #region private functions

        /// <summary>
        /// to record the result element.
        /// </summary>
        /// <param name="elm">result element</param>
        void RecordResult(Element elm)
        {
            // Once one result is held and ExitWhenFound is set, further hits are dropped. This
            // keeps at most one element in that mode.
            if (HasFound && ExitWhenFound)
                return;
            // The list is created lazily, so HasFound and Result treat a null list the same as an
            // empty one.
            if ( m_results == null )
                m_results = new List<Element>();
            m_results.Add(elm);
        }

        /// <summary>
        /// Matching the spicefic element 
        /// </summary>
        bool Matching(Element elm)
        {
            // A null element is treated as a non-match instead of an error.
            if (elm == null)
                return false;
            if (string.IsNullOrEmpty(SearchFor))
                throw new IllogicalOperationException(GetType().FullName, "Matching", "you search for nothing?");
            StringMatcher mather = Matcher;
            if (mather == null)
                throw new LogicalException(GetType().FullName, "Matching", "null search method delegate");
            // Fields are tested in a fixed order: Value, Name, Tag, Id, attribute names, attribute
            // values, Namespace, NSS. The first field that matches records the element once and
            // returns, so an element matching several fields is never recorded twice.
            if ((Fields & Element.Fields.Value) != 0  && mather(this, elm.Value, SearchFor))
            {
                RecordResult(elm);
                return true;
            }
            if ((Fields & Element.Fields.Name) != 0 && mather(this, elm.Name, SearchFor))
            {
                RecordResult(elm);
                return true;
            }
            // The Tag flag is matched against elm.Class.
            if ((Fields & Element.Fields.Tag) != 0 && mather(this, elm.Class, SearchFor))
            {
                RecordResult(elm);
                return true;
            }
            if ((Fields & Element.Fields.Id) != 0 && mather(this, elm.Id, SearchFor))
            {
                RecordResult(elm);
                return true;
            }
            if ((Fields & Element.Fields.AttributeName) != 0)
            {
                // A null attribute dictionary is skipped, so the element simply fails this field.
                Dictionary<string, string> dgs = elm.Attributs;
                if (dgs != null)
                {
                    foreach (KeyValuePair<string, string> dge in dgs)
                    {
                        if (mather(this, dge.Key, SearchFor))
                        {
                            RecordResult(elm);
                            return true;
                        }
                    }
                }
            }
            if ((Fields & Element.Fields.AttributeValue) != 0)
            {
                Dictionary<string, string> dgs = elm.Attributs;
                if (dgs != null)
                {
                    foreach (KeyValuePair<string, string> dge in dgs)
                    {
                        if (mather(this, dge.Value, SearchFor))
                        {
                            RecordResult(elm);
                            return true;
                        }
                    }
                }
            }
            if ((Fields & Element.Fields.Namespace) != 0 && mather(this, elm.Namespace, SearchFor))
            {
                RecordResult(elm);
                return true;
            }
            if ((Fields & Element.Fields.NSS) != 0 && mather(this, elm.NamespaceSymble, SearchFor))
            {
                RecordResult(elm);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Releases the resources held by this object.
        /// <param name="disposing">whether this was called by user.</param>
        /// <remarks>
        /// This method is called by public Dispose.  
        /// When disposing==true,you can operate on all managed Objects.
        /// </remarks>
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Only the managed branch does any work. Disposing also disposes the XMLPath given as
            // BeginAt, so that path belongs to this object once assigned.
            if (disposing)
            {
                // free the managed resource
                if (m_searchRoot != null)
                    m_searchRoot.Dispose();
                m_searchRoot = null;
                m_searchValue = null;
                m_regex = null;
                // After Dispose the matcher table is null, so any later matching call on this
                // object throws.
                m_dgMatchers = null;
                if (m_results != null)
                    m_results.Clear();
                m_results = null;
            }
        }
        #endregion
        /// <summary>
        /// the flags value for string matching algorithm, used to search in the string
        /// attributes of xml document. 
        /// <para>it is a number less than eight.</para>
        /// </summary>
        [Flags]
        public enum SearchMethod
        {
            /// <summary>
            /// Case Insensitive, Full Match search
            /// </summary>
            IgnoreCase = 0,
            /// <summary>
            /// Case sensitive, Full Match search
            /// </summary>
            CaseSensitive = 1,
            /// <summary>
            /// Case Insensitive, Fuzzy search
            /// </summary>
            Fuzzy = 2,
            /// <summary>
            ///  Reguler Expression search
            /// </summary>
            Reguler = 4,
        }
       

        #region callback functions for xml parser
        internal static void BeginDocument(Document doc, object udata)
        {} // do nothing

        internal static void EndDocument(Document doc, object udata)
        {} // do nothing

        internal static bool BeginElement(Element elm, object udata)
        {
            // Both the element and the user data are required. The user data must be the
            // SearchPolicy that was passed to the walker.
            if (elm == null || udata == null)
                throw new LogicalException("SearchPolicy",
                     "BeginElement", "null element or user data");
            SearchPolicy ctx = udata as SearchPolicy;
            if (ctx == null)
                throw new LogicalException("SearchPolicy",
                     "BeginElement", string.Format("wrong udata type to call this function. it should be type \"{0}\", but it is type \"{1}\"",
                           typeof ( SearchPolicy ).FullName, udata.GetType ().FullName ));
            // Returning false tells the walker to stop, so the walk ends once a hit has been kept
            // in exit-on-find mode.
            if (ctx.HasFound && ctx.ExitWhenFound == true)
                return false;// interrupt the walking
            // In leaf-only mode the walk continues without matching here, leaving leaf elements to
            // be matched by ElementLine.
            if (ctx.LeafOnly)// by convention, it is true while walking only if the
                return true; // element is a leaf element.

            // A match stops the walk only when ExitWhenFound is set. Otherwise every hit is
            // collected and walking continues.
            if (ctx.Matching(elm) && ctx.ExitWhenFound == true )
                    return false;
            return true;// continue the walking
        }

        internal static void Value(string value, object udata)
        {
            // Empty or null text is skipped before the user data is checked, so a bad udata is not
            // reported for empty values.
            if (string.IsNullOrEmpty(value))
                return;
            if (udata == null)
                throw new LogicalException("SearchPolicy",
                     "Value", "null user data");
            SearchPolicy ctx = udata as SearchPolicy;
            if (ctx == null)
                throw new LogicalException("SearchPolicy",
                     "BeginElement", string.Format("wrong udata type to call this function. it should be type \"{0}\", but it is type \"{1}\"",
                           typeof ( SearchPolicy ).FullName, udata.GetType ().FullName ));
            // Nothing is matched after a kept hit in exit-on-find mode.
            if ( ctx.HasFound && ctx.ExitWhenFound)
                return;
            // The matcher's result is not recorded here, because there is no element to record for
            // a bare value.
            if ((ctx.Fields & Element.Fields.Value) != 0)
                ctx.Matcher(ctx, value, ctx.SearchFor );
        }
        internal static void EndElement(bool bElmBypassed, Element elm, object udata)
        {} // do nothing - null method.

        internal static void ElementLine(Element elm, object udata)
        {
            if (elm == null || udata == null)
                throw new LogicalException("SearchPolicy",
                     "BeginElement", "null element or user data");
            SearchPolicy ctx = udata as SearchPolicy;
            if ( ctx == null )
                throw new LogicalException("SearchPolicy",
                     "ElementLine", string.Format("wrong udata type to call this function. it should be type \"{0}\", but it is type \"{1}\"",
                           typeof ( SearchPolicy ).FullName, udata.GetType ().FullName));
            // This has the same early exit as BeginElement, so at most one result is kept when
            // ExitWhenFound is set.
            if ( ctx.HasFound && ctx.ExitWhenFound)
                return;
            // The return value is ignored, because Matching has already recorded any hit.
            ctx.Matching(elm);
         }
        #endregion

    }
}
