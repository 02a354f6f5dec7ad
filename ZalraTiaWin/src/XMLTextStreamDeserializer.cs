/*
 * Parses an XML-like text stream one element at a time, working directly on the inherited
 * character buffer m_buf and its cursor m_bufPos. ReadNextElement skips to the next '<' and splits
 * the element head into tokens with ReadATextBlock. ParseString sorts each token into a class
 * name, id, name, namespace, attribute or end marker, and ReadValue then collects the text after
 * the head. Open elements are kept as DFDContext entries on ElementClsAndIdStack, which supplies
 * each element's parent id and is popped by matching closing tags. ReadValue stops on the next '<'
 * without consuming it, so the following call resumes there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ZwBase.Metadata;
using ZwBase;
using ZalraTia;

namespace ZalraTiaWin
{
    [ProgramInfo("JaneDoe", "0.1")]
    public abstract class XMLTextStreamDeserializer : CachedTextStreamDeserializer
    {
        /// <summary>
        /// Initialize a new empty instance of the XMLTextStreamDeserializer class.
        /// </summary>
        public XMLTextStreamDeserializer()
            : base()
        {
        }

        /// <summary>
        /// Initialize a new instance of the XMLTextStreamDeserializer class with a parent deserializer.
        /// </summary>
        public XMLTextStreamDeserializer(IDeserializer parent)
            : base (parent)
        {
        }

        /// <summary>
        /// Read one element info from input data
        /// </summary>
        /// <param name="doc">document container reseave the elements</param>
        /// <param name="cls">class name of element</param>
        /// <param name="id">id of element</param>
        /// <param name="parentId">id of element's parent</param>
        /// <param name="name">name of element</param>
        /// <param name="nssymble">namespace symble of element</param>
        /// <param name="ns">namespace of element</param>
        /// <param name="atts">attribut dictionary of element</param>
        /// <param name="value">value string of element</param>
        public override void ReadNextElement(Document doc,
                                            out string cls, out string id, out string parentId,
                                            out string name, out string nssymble, out string ns,
                                            out Dictionary<string, string> atts, out string value)
        {
            // Every out value starts null, and atts is created only when the first attribute
            // appears, so an element without attributes yields null atts rather than an empty
            // dictionary.
            cls = null;
            id = null;
            name = null;
            nssymble = null;
            ns = null;
            parentId = null;
            value = null;
            atts = null;
            string strTotalString = null;
            string str1 = null, str2 = null;

            ReadNextBlockWithAlertIfNeeded();

            // Read element head, which could seems this: <hello name="bbbb">
            ReadToNextLT();
            ReadNextBlockWithAlertIfNeeded();

            // Set when the head ends in '/>'; such an element is not pushed on the stack, so it
            // takes no children and needs no closing tag.
            bool isSimplifiedElement = false;
            // Each pass reads one head token. The loop ends when the cursor rests on s_strGt,
            // which ReadATextBlock leaves unconsumed both after a plain head and after a '/>'
            // ending.
            while (m_buf[m_bufPos] != Constan.s_strGt[0])
            {
                strTotalString = ReadATextBlock();
                // An empty token, returned when s_strGt is met right away, is skipped.
                if (strTotalString != null && strTotalString != String.Empty)
                {
                    switch (ParseString(strTotalString, out str1, out str2))
                    {
                        case eElementInfoType.Attribut:
                            if (str1 == null || str2 == null)
                            {
                                throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                    String.Format("unable to parse string: \"{0}\"", strTotalString));
                            }

                            if (atts == null)
                            {
                                atts = new Dictionary<string, string>();
                            }

                            // A repeated attribute name is rejected rather than overwriting the
                            // first value.
                            if (atts.ContainsKey(str1))
                            {
                                throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                    String.Format("Duplicated attribut name: \"{0}\"", str1));
                            }
                            atts.Add(str1, str2);

                            break;

                        case eElementInfoType.ClassName:
                            if (str1 == null)
                            {
                                throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                    String.Format("unable to parse string: \"{0}\"", strTotalString));
                            }

                            // Only one class-name token is allowed per head; a prefixed name such
                            // as 'p:Foo' is kept whole.
                            if (cls != null)
                            {
                                throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                    String.Format("Duplicated class name: \"{0}\"", str1));
                            }
                            cls = str1;

                            break;

                        case eElementInfoType.Id:
                            if (str2 == null)
                            {
                                throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                    String.Format("unable to parse string: \"{0}\"", strTotalString));
                            }

                            if (id != null)
                            {
                                throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                    String.Format("Duplicated id: \"{0}\"", str1));
                            }

                            // The id token must come after the class-name token. str2 is the
                            // value, with its surrounding quotes already removed by
                            // GetEquationFrom.
                            if (cls == null)
                            {
                                throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                    String.Format("There is not a class name before id: \"{0}\"", str1));
                            }
                            id = str2;

                            break;

                        case eElementInfoType.Name:
                            if (str2 == null)
                            {
                                throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                    String.Format("unable to parse string: \"{0}\"", strTotalString));
                            }

                            if (name != null)
                            {
                                throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                    String.Format("Duplicated name: \"{0}\"", str1));
                            }
                            name = str2;

                            break;

                        case eElementInfoType.Namespace:
                            if (str1 == null || str2 == null)
                            {
                                throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                    String.Format("unable to parse string: \"{0}\"", strTotalString));
                            }

                            if (ns != null || nssymble != null)
                            {
                                throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                    String.Format("Duplicated namespace: \"{0}\", \"{1}\"", str1, str2));
                            }
                            // nssymble is the part of the attribute name after the colon and ns is
                            // its value; only one such declaration is allowed per head.
                            nssymble = str1;
                            ns = str2;

                            break;

                        case eElementInfoType.SimplifiedEndOfElement:
                            // '/>' is accepted only while some enclosing element is already open,
                            // so a self-closing top-level element throws. A token such as 'Foo/>'
                            // also supplies the class name.
                            if (ElementClsAndIdStack.Count > 0)
                            {
                                isSimplifiedElement = true;
                                if (!String.IsNullOrEmpty(str1))
                                {
                                    if (cls != null)
                                    {
                                        throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                            String.Format("Duplicated class name: \"{0}\"", str1));
                                    }
                                    cls = str1;
                                }
                            }
                            else
                            {
                                throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                    String.Format("unexpected \"/>\""));
                            }
                            break;

                        case eElementInfoType.EndOfElement:
                            // A closing token such as '/Foo' must name the class on top of the
                            // stack; Trim('/') strips the slash before the comparison.
                            if (ElementClsAndIdStack.Count > 0 &&
                                ElementClsAndIdStack.Peek().curCls == strTotalString.Trim('/'))
                            {
                                ElementClsAndIdStack.Pop();
                                if (ElementClsAndIdStack.Count == 0)
                                {
                                    // Closing the outermost element ends reading: the cursor moves
                                    // one past m_bufValidPos and the method returns before the
                                    // class-name check, so outputs not yet set in this call stay
                                    // null.
                                    m_bufPos = m_bufValidPos + 1;
                                    return;
                                }
                                else
                                {
                                    // A nested close moves on to the next tag, so one call can
                                    // consume several closing tags before it returns the next
                                    // opened element.
                                    ReadToNextLT();
                                }
                            }
                            else
                            {
                                throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                    String.Format("element: \"{0}\" not closed", strTotalString.Trim('/')));
                            }
                            break;

                        case eElementInfoType.XMLHeader:
                            // The header and its remaining tokens are skipped by jumping past the
                            // next s_strLt.
                            ReadToNextLT();
                            break;

                        default:
                            throw new InputStreamException(GetType().FullName, "ReadNextElement",
                                String.Format("unable to parse string: \"{0}\"", strTotalString));

                    }
                }
            }

            // Reached when the head had no class-name token, for example when it held only
            // attributes.
            if (cls == null)
            {
                throw new InputStreamException(GetType().FullName, "ReadNextElement", "unable to find class name of element");
            }

            // parent id and id
            {
                // The parent id comes from the innermost open element. A top-level element falls
                // back to the parent deserializer's RootID, or to null when there is no parent.
                if (ElementClsAndIdStack.Count > 0)
                {
                    parentId = ElementClsAndIdStack.Peek().curId;
                }
                else
                {
                    if (Parent != null)
                    {
                        parentId = Parent.RootID;
                    }
                    else
                    {
                        parentId = null;
                    }
                }

                if (id == null)
                {
                    // An element without an id token gets one from the document, so every pushed
                    // context has a non-null id for its children to reference.
                    id = doc.GenerateReasonableId();
                }

                if (!isSimplifiedElement)
                {
                    DFDContext c;
                    c.curCls = cls;
                    c.curId = id;
                    // The matching closing tag pops this entry in the EndOfElement case.
                    ElementClsAndIdStack.Push(c);
                }
           }

            // Steps over the s_strGt that ends the head, so ReadValue starts on the first
            // character of the element's text.
            m_bufPos++;
            ReadNextBlockWithAlertIfNeeded();

            // For a self-closing element this is the text that follows '/>' up to the next '<'.
            value = ReadValue();
        }

        /// <summary>
        /// Read from input data to next symble character
        /// </summary>
        /// <param name="symble">the next symble character</param>
        protected void ReadToNextSymble(char symble)
        {
            ReadNextBlockWithAlertIfNeeded();
            // The post-increment leaves m_bufPos one past the matched symbol, so after
            // ReadToNextLT the cursor is on the first character inside the tag.
            while (m_buf[m_bufPos++] != symble)
            {
                ReadNextBlockWithAlertIfNeeded();
            }
            ReadNextBlockWithAlertIfNeeded();
        }

        /// <summary>
        /// Read from input data to next '<' character
        /// </summary>
        protected void ReadToNextLT()
        {
            ReadToNextSymble(Constan.s_strLt[0]);
        }

        /// <summary>
        /// Read from input data to next '>' character
        /// </summary>
        protected void ReadToNextGT()
        {
            ReadToNextSymble(Constan.s_strGt[0]);
        }

        /// <summary>
        /// Read the value string from the input data
        /// </summary>
        /// <returns></returns>
        protected string ReadValue()
        {
            // nStartPos marks the start of the run in the current block that has not been copied
            // yet. Characters are copied into strResult only when '<' is found or the block is
            // used up.
            int nStartPos = m_bufPos;
            bool bFindValue = false;
            // Capacity grows whenever fewer than s_bufferSize characters are free, each time by a
            // larger multiple: with a buffer size of B the target goes B, 2B, 4B, 7B, 11B.
            int intSize = s_bufferSize;
            int intTime = 1;
            StringBuilder strResult = new StringBuilder(intSize);
            int nCount;
            while (true)
            {
                // '<' ends the value but is not consumed, so the next ReadNextElement call finds
                // it with ReadToNextLT.
                if (m_buf[m_bufPos] == Constan.s_strLt[0])
                {
                    bFindValue = true;
                }
                else
                {
                    m_bufPos++;
                    // Fast path: while the current block still has data, the cursor just advances
                    // and nothing is copied.
                    if (!NeeadReadNextBlock())
                    {
                        continue;
                    }
                }

                nCount = m_bufPos - nStartPos;
                if (nCount > 0)
                {
                    strResult.Append(m_buf, nStartPos, nCount);
                    if (!bFindValue && (intSize - strResult.Length < s_bufferSize))
                    {
                        intSize += (intTime * s_bufferSize);
                        ++intTime;
                        strResult.EnsureCapacity(intSize);
                    }
                }

                // Once a block is used up, its run has already been appended; the next block is
                // read and nStartPos restarts at the new position, so text spanning blocks is
                // joined in order.
                if (NeeadReadNextBlock())
                {
                    ReadNextBlockWithAlert();
                    nStartPos = m_bufPos;
                }

                if (bFindValue)
                {
                    if (strResult.Length > 0)
                    {
                        // Only leading and trailing CR, LF, space and tab are trimmed; inner
                        // whitespace is kept. A '<' directly after the head gives String.Empty.
                        return strResult.ToString().Trim(new char[] {'\r', '\n', Constan.s_strSpace[0], Constan.s_strTab[0]});
                    }
                    else
                    {
                        return String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the next head token. Leading whitespace is skipped, and the token ends at
        /// unquoted whitespace, at s_strGt, or after a closing double quote; only that quote is
        /// consumed. Quoted text keeps its spaces and slashes, so 'name="a b"' comes back whole,
        /// quotes included.
        /// </summary>
        protected string ReadATextBlock()
        {
            ReadNextBlockWithAlertIfNeeded();
            int intSize = 256;
            int intTime = 1;
            StringBuilder strResult = new StringBuilder(intSize);
            // mark counts the double quotes seen: 0 outside a quoted value and 1 inside one.
            int mark = 0;
            while (true)
            {
                if (m_buf[m_bufPos] == Constan.s_strDQuotation[0])
                {
                    if (mark > 0)
                    {
                        // The second quote closes the value; it is consumed and appended, and the
                        // token ends there.
                        m_bufPos++;
                        ReadNextBlockWithAlertIfNeeded();
                        strResult.Append(Constan.s_strDQuotation);
                        break;
                    }
                    else
                    {
                        // The opening quote falls through to the shared append below, so it stays
                        // in the token.
                        mark++;
                    }
                }
                else if (m_buf[m_bufPos] == Constan.s_strSpace[0] || m_buf[m_bufPos] == Constan.s_strTab[0] ||
                         m_buf[m_bufPos] == '\r' || m_buf[m_bufPos] == '\n')
                {
                    if (strResult.ToString() == String.Empty)
                    {
                        m_bufPos++;
                        ReadNextBlockWithAlertIfNeeded();
                        continue;
                    }
                    // Unquoted whitespace ends the token without being consumed; the next call
                    // skips it as leading whitespace.
                    if (mark == 0 || mark > 1)
                    {
                        break;
                    }
                }
                else if (m_buf[m_bufPos] == Constan.s_strLSlash[0])
                {
                    // Outside quotes the slash is consumed and the next character is checked. '/>'
                    // returns the token with '/>' appended and leaves the cursor on s_strGt for
                    // the caller's loop test. Otherwise the slash is appended and the following
                    // character is added by the shared step below, as in '/Foo'.
                    if (mark == 0 || mark > 1)
                    {
                        m_bufPos++;
                        ReadNextBlockWithAlertIfNeeded();
                        if (m_buf[m_bufPos] == Constan.s_strGt[0])
                        {
                            return strResult.Append(Constan.s_strLSlash + Constan.s_strGt).ToString();
                        }
                        strResult.Append(Constan.s_strLSlash);
                    }
                }
                else if (m_buf[m_bufPos] == Constan.s_strGt[0])
                {
                    // s_strGt ends the token even inside quotes and stays unconsumed, so
                    // ReadNextElement's loop condition sees it.
                    break;
                }
                else if (m_buf[m_bufPos] == Constan.s_strLt[0])
                {
                    // A '<' anywhere in a head, quoted or not, is treated as malformed input.
                    throw new InputStreamException(GetType().FullName, "ReadATextBlock",
                        "unexpected '<' symble");
                }

                strResult.Append(m_buf[m_bufPos]);
                // Capacity grows by 256 times a rising factor once fewer than 5 characters are
                // free: 256, 512, 1024, 1792.
                if (intSize - strResult.Length < 5)
                {
                    intSize += (256 * intTime);
                    intTime++;
                }
                strResult.EnsureCapacity(intSize);
                m_bufPos++;

                ReadNextBlockWithAlertIfNeeded();
            }

            return strResult.ToString();
        }

        /// <summary>
        /// Get substring from one string base on the special charactor
        /// </summary>
        /// <param name="str">input string</param>
        /// <param name="c">charactor</param>
        /// <param name="strLeft">left string</param>
        /// <param name="strRight">right string</param>
        protected void GetSubStringFrom(string str, char c, out string strLeft, out string strRight)
        {
            // Expects at most one separator. Here it is used only on the attribute name of a
            // namespace token, so 'a:b' gives 'a' and 'b'.
            string[] strs = str.Split(new char[] { c });
            if (strs.Length <= 0 || strs.Length > 2)
            {
                throw new InputStreamException(GetType().FullName, "GetValueFromString",
                    String.Format("Illegal input string:\"{0}\"", str));
            }

            strLeft = strs[0];
            strRight = strs[1];
        }

        /// <summary>
        /// Get equation from one string
        /// </summary>
        /// <param name="str">input string</param>
        /// <param name="strLeft">left string</param>
        /// <param name="strRight">right string</param>
        protected void GetEquationFrom(string str, out string strLeft, out string strRight)
        {
            // the input string should be similiar like this: Name="value"
            int i = str.IndexOf(Constan.s_strEqual);
            // i < 1 rejects both a missing s_strEqual (-1) and one at index 0, which would leave
            // an empty name.
            if (i < 1)
            {
                throw new InputStreamException(GetType().FullName, "GetEquationFrom",
                    String.Format("Illegal input string:\"{0}\"", str));
            }

            // Only the first s_strEqual splits the token, so 'a="x=y"' gives 'a' and 'x=y'.
            strLeft = str.Substring(0, i);
            strRight = str.Substring(i + 1);
            if (strRight != null && strRight != String.Empty && strRight[0] == Constan.s_strDQuotation[0])
            {
                // Trim removes every leading and trailing double quote, not just a single pair.
                strRight = strRight.Trim(Constan.s_strDQuotation[0]);
            }
        }

        /// <summary>
        /// Parse string to get key/value, class/id etc 
        /// </summary>
        /// <param name="str">input string</param>
        /// <param name="str1">result</param>
        /// <param name="str2">result</param>
        /// <returns></returns>
        protected eElementInfoType ParseString(string str, out string str1, out string str2)
        {
            if (str == null)
            {
                throw new InvalidArgException(GetType().FullName, "ParseString",
                    "null string 'str' to parse");
            }

            // The order of these checks matters. Id and name tokens are matched before general
            // attributes, and only a token that begins with one of those markers is treated as one.
            if (str.StartsWith(Constan.s_strId))
            {
                GetEquationFrom(str, out str1, out str2);
                return eElementInfoType.Id;
            }
            else if (str.StartsWith(Constan.s_strName))
            {
                GetEquationFrom(str, out str1, out str2);
                return eElementInfoType.Name;
            }
            else if (str.Contains(Constan.s_strEqual + Constan.s_strDQuotation))
            {
                // An equals-quote token whose text contains s_strXMLNS followed by a colon is a
                // namespace declaration; every other such token is a plain attribute.
                if (str.Contains(Constan.s_strXMLNS + Constan.s_strColon))
                {
                    GetEquationFrom(str, out str1, out str2);
                    string strNonUsed;
                    GetSubStringFrom(str1, Constan.s_strColon[0], out strNonUsed, out str1);
                    return eElementInfoType.Namespace;
                }
                else
                {
                    GetEquationFrom(str, out str1, out str2);
                    return eElementInfoType.Attribut;
                }
            }
            else if (str.EndsWith(Constan.s_strLSlash+Constan.s_strGt))
            {
                // str1 is the text before '/>', so 'Foo/>' gives 'Foo'; a bare '/>' gives null.
                if (str.Length > 2)
                {
                    str1 = str.Substring(0, str.Length - 2);
                }
                else
                {
                    str1 = null;
                }
                str2 = null;
                return eElementInfoType.SimplifiedEndOfElement;
            }
            else if (str.Contains(Constan.s_strLSlash))
            {
                // Reached only by tokens with no equals-quote pair that do not end in '/>', so any
                // other token holding a slash, such as '/Foo', is a closing tag.
                str1 = null;
                str2 = null;
                return eElementInfoType.EndOfElement;
            }
            else if (str.Contains(Constan.s_strQuestion + Constan.s_strXML))
            {
                str1 = null;
                str2 = null;
                return eElementInfoType.XMLHeader;
            }
            else if (str.Contains(Constan.s_strColon))
            {
                // Tokens with and without a colon both become class names, taken whole.
                str2 = null;
                str1 = str;
                return eElementInfoType.ClassName;
            }
            str2 = null;
            str1 = str;
            return eElementInfoType.ClassName;
        }

        /// <summary>
        /// Token categories that ParseString returns and ReadNextElement's switch dispatches on.
        /// </summary>
        public enum eElementInfoType : int
        {
            ClassName,
            Id,
            Name,
            Namespace,
            Attribut,
            SimplifiedEndOfElement,
            EndOfElement,
            XMLHeader
        }
    }
}
