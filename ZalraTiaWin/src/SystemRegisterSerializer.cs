/*
 * Writes a document tree into the Windows registry instead of a text stream: element events open
 * or create registry keys, and value lines become registry values. The base serializer drives the
 * calls. SubBeginWriteElement hands back a RegistryKey as the context object, SubWriteElementLine
 * writes values or sub-entries under the key currently in context, and SubEndWriteElement closes
 * that key. The first element acted on must be of the root class and carry a path attribute naming
 * the key to open; elements of other classes before it are skipped. Escaped punctuation in names
 * and values is turned back into its characters before use, and SystemRegisterException failures
 * are reported through an exception media rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;

using ZwBase;
using ZwBase.Metadata;
using ZalraTia;
using Encoding = System.Text.Encoding;

namespace ZalraTiaWin
{
    /// <summary>
    /// XML system register Serializer.
    /// used to write data in the document tree by xml format to a certain register
    /// </summary>
    [ProgramInfo("AuthorTwo", "0.1")]
    public class SystemRegisterSerializer
        : SerializerBase
    {
        /// <summary>
        /// Backing field of IsWritingStarted; it starts false and is only changed through that
        /// property's protected setter.
        /// </summary>
        private bool m_bWritingStarted = false;

        public override bool IsContainer
        {
            get { return false; }
        }

        public override ZalraTia.TerminalType Terminal
        {
            get { return TerminalType.SystemRegistry; }
        }

        public override bool IsWritingStarted
        {
            get { return m_bWritingStarted; }
            protected set { m_bWritingStarted = value; }
        }

        public override Encoding Encoding
        {
            // The encoding is fixed to UTF-16 and the setter ignores its value, since nothing here
            // encodes text into bytes.
            get { return Encoding.Unicode; }
            set {}
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public SystemRegisterSerializer()
        {
        }

        //把字符串中变换所有注入的实体引用
        protected string EntityRefToPunctuaton(string buf)
        {
            // Turns the escape sequences defined by SystemRegistryElementValidator back into '>',
            // '<' and '/', in that order; null or empty input is returned as it is. It is applied
            // to key names, value names and string values before they reach the registry.
            if (string.IsNullOrEmpty(buf)) return buf;
            return buf.Replace(SystemRegistryElementValidator.sGt, ">")
                         .Replace(SystemRegistryElementValidator.sLt, "<")
                         .Replace(SystemRegistryElementValidator.sLeftSlash, "/");
        }

        /// <summary>
        /// Handles the start of an element and returns through obj the key that becomes the new
        /// context object. With no context object yet, only the root class is acted on: its path
        /// attribute is opened as a full key path, while any other class returns true with obj
        /// null, so nothing is opened for it. With a context key, name is opened as a subkey of
        /// that key. Returns false after reporting when the registry helper raises
        /// SystemRegisterException.
        /// </summary>
        protected override bool SubBeginWriteElement(tagContext ctx
                                                     , string cls
                                                     , string id
                                                     , string name
                                                     , string nssymble
                                                     , string ns
                                                     , Dictionary<string, string> atts
                                                     , out object obj)
        {
            obj = null;
            if (string.IsNullOrEmpty(cls))
            {
                throw new LogicalException(this.GetType().FullName
                                           , @"SubBeginWriteElement"
                                           , @"null or empty class name");
            }
            // Name is unescaped up front so the subkey opened later uses the real characters.
            if (!string.IsNullOrEmpty(name))
            {
                name = EntityRefToPunctuaton(name);
            }

            if (ctx.curObj == null)
            {
                // Before the root, elements of any other class are ignored rather than rejected.
                if (cls != SystemRegisterDeserializer.s_strRootCls) return true;

                if (atts == null
                    || !atts.ContainsKey(SystemRegisterDeserializer.s_strAttPath))
                {
                    throw new LogicalException(this.GetType().FullName
                                               , @"SubBeginWriteElement"
                                               , string.Format(@"Registry root element without a ""{0}"" attribute"
                                                               , SystemRegisterDeserializer.s_strAttPath));
                }
                string fullName = atts[SystemRegisterDeserializer.s_strAttPath];
                // An empty path is rejected with the same message as a missing one.
                if (string.IsNullOrEmpty(fullName))
                {
                    throw new LogicalException(this.GetType().FullName
                                               , @"SubBeginWriteElement"
                                               , string.Format(@"Registry root element without a ""{0}"" attribute"
                                                               , SystemRegisterDeserializer.s_strAttPath));
                }

                try
                {
                    obj = ZwWinBase.SystemRegistry.OpenRegistry(fullName, false, true);
                }
                catch (ZwWinBase.SystemRegisterException ex)
                {
                    // The failure is passed to Emerge and Log on a
                    // WinDialogAndOutputTraceExceptionMedia, then reported to the caller as false
                    // instead of propagating.
                    IExceptionMedia exMedia = new WinDialogAndOutputTraceExceptionMedia();
                    ex.Emerge(exMedia); ex.Log(exMedia);
                    return false;
                }
                // A null key without an exception is treated as a hard failure and thrown, unlike
                // the caught case above.
                if (obj == null) 
                {
                    throw new ZwWinBase.SystemRegisterException(this.GetType().FullName
                                                                , @"SubBeginWriteElement"
                                                                , fullName
                                                                , @"unable to open or create registry key");
                }
                return true;
            }

            // Below the root, the context object must be the RegistryKey returned by an earlier
            // call; anything else means the element stack is out of step.
            RegistryKey parentKey = ctx.curObj as RegistryKey;
            if (parentKey == null)
            {
                throw new LogicalException(this.GetType().FullName
                                           , @"SubBeginWriteElement"
                                           , string.Format("the type of object that on the top of the stack is not registry key type. It's \"{0}\""
                                                           , ctx.curObj.GetType().FullName));
            }
            // Every nested element must name the subkey to open under parentKey.
            if (string.IsNullOrEmpty(name))
            {
                throw new LogicalException(this.GetType().FullName
                                           , @"SubBeginWriteElement"
                                           , @"a registry entry has a null or empty name");
            }

            RegistryKey sub = null;
            try
            {
                sub = ZwWinBase.SystemRegistry.OpenRegistry(parentKey, name, false, true);
            }
            catch (ZwWinBase.SystemRegisterException ex)
            {
                IExceptionMedia exMedia = new WinDialogAndOutputTraceExceptionMedia();
                ex.Emerge(exMedia); ex.Log(exMedia);
                return false;
            }
            obj = sub;
            if (obj == null)
            {
                // The path in the error is the parent key's full name joined with the new name by
                // Constan.s_strPathSpliter.
                throw new ZwWinBase.SystemRegisterException(this.GetType().FullName
                                                            , @"SubBeginWriteElement"
                                                            , parentKey.Name + Constan.s_strPathSpliter + name
                                                            , @"unable to open or create registry key");
            }
            return true;

        }
        //处理要素结束
        protected override void SubEndWriteElement(tagContext ctx)
        {
            // Closes the key that SubBeginWriteElement put into the context; a null context
            // object, as produced for a skipped element, needs no closing.
            object obj = ctx.curObj;
            if (obj == null) return;
            RegistryKey key = obj as RegistryKey;
            if (key == null)
            {
                throw new LogicalException(this.GetType().FullName
                                           , @"SubEndWriteElement"
                                           , string.Format("the type of object that on the top of the stack is not registry key type. It's \"{0}\""
                                                           , obj.GetType().FullName));
            }           
            key.Close();
        }
        //处理不带要素名称的事件
        protected override void SubWriteValue(string value)
        {
            //xml 没有此类事件
            throw new ExcutingUnreachableCodeException(this.GetType().FullName
                                                       , @"WriteValue");
        }

        /// <summary>
        /// Converts the text of one item into the object the registry expects for valueType and
        /// stores it under itemName in parentKey. iValueCount is the declared element count for
        /// Binary and MultiString, with -1 meaning no count was given; other kinds ignore it.
        /// Format errors throw LogicalException, while a failure of the final SetValue is only
        /// reported, so the method then returns normally.
        /// </summary>
        protected void WriteRegistryItem(RegistryKey parentKey
                                         , string itemName
                                         , RegistryValueKind valueType
                                         , int iValueCount
                                         , string value)
        {
            object obj = null;
            switch (valueType)
            {
                case RegistryValueKind.Binary:
                    {
                        // Binary data needs an explicit count to check against, so a missing count
                        // (-1) is an error even for empty data.
                        if (iValueCount < 0)
                        {
                            throw new LogicalException(this.GetType().FullName
                                                       , @"WriteRegistryItem"
                                                       , @"binary type has no ValueCount attribute");
                        }
                        if (string.IsNullOrEmpty(value))
                        {
                            if (iValueCount != 0)
                            {
                                throw new LogicalException(this.GetType().FullName
                                                           , @"WriteRegistryItem"
                                                           , @"value count that indicated by ""ValueCount"" attribute is not equal with actual value count");
                            }
                            // Empty text with a count of 0 stores a zero-length byte array.
                            obj = new byte[0];
                        }
                        else
                        {
                            // Splits on the first character of the binary separator and drops
                            // empty pieces, so repeated or trailing separators do not count as
                            // bytes.
                            string[] values = value.Split(SystemRegisterDeserializer.s_strBinarySpliter[0]);
                            List<string> tmpvalues = new List<string>();
                            for (int i = 0;i<values.Length; ++i) 
                            {
                                if (values[i] == string.Empty) continue;
                                tmpvalues.Add(values[i]);
                            }
                            if (tmpvalues.Count != iValueCount) 
                            {
                                throw new LogicalException(this.GetType().FullName
                                                           , @"WriteRegistryItem"
                                                           , @"value count that indicated by ""ValueCount"" attribute is not equal with actual value count");
                            }
                            byte[] bytes = new byte[tmpvalues.Count];
                            // Each piece is read as hexadecimal without a prefix: pieces "0A" and
                            // "ff" with ValueCount 2 give bytes 10 and 255, while "1FF" fails
                            // because it exceeds a byte.
                            for (int i = 0; i < iValueCount; ++i) 
                            {
                                if (!byte.TryParse(tmpvalues[i]
                                                   , System.Globalization.NumberStyles.HexNumber
                                                   , null, out bytes[i])) 
                                {
                                    throw new LogicalException(this.GetType().FullName
                                                               , @"WriteRegistryItem"
                                                               , string.Format(@"unable to convert value ""{0}"" to a byte"
                                                                               , tmpvalues[i]));
                                }
                            }                            
                            tmpvalues.Clear();
                            obj = bytes;
                        }
                        break;
                    }
                case RegistryValueKind.MultiString:
                    {
                        if (iValueCount < 0)
                        {
                            throw new LogicalException(this.GetType().FullName
                                                       , @"WriteRegistryItem"
                                                       , @"MultiString type has no ValueCount attribute");
                        }
                        if (string.IsNullOrEmpty(value))
                        {
                            if (iValueCount != 0)
                            {
                                throw new LogicalException(this.GetType().FullName
                                                           , @"WriteRegistryItem"
                                                           , @"value count that indicated by ""ValueCount"" attribute is not equal with actual value count");
                            }
                            obj = new string[0];
                        }
                        else
                        {
                            // Splits on the first character of the multi-string separator; empty
                            // pieces are dropped and each kept piece is unescaped, which also
                            // writes it back into strings.
                            string[] strings = value.Split(SystemRegisterDeserializer.s_strMutiStringSpliter[0]);                            
                            List<string> ss = new List<string>();
                            for (int i = 0; i < strings.Length; ++i) 
                            {
                                if (strings[i] == string.Empty) continue;
                                ss.Add(strings[i] = EntityRefToPunctuaton(strings[i]));
                            }
                            if (ss.Count != iValueCount) 
                            {
                                throw new LogicalException(this.GetType().FullName
                                                           , @"WriteRegistryItem"
                                                           , @"value count that indicated by ""ValueCount"" attribute is not equal with actual value count");
                            }
                            // When no piece was dropped, strings already holds every unescaped
                            // piece in order and is stored as is; otherwise the kept pieces are
                            // copied into a new array of exact size, e.g. pieces "a", "", "b" give
                            // a two-element array.
                            if (ss.Count == strings.Length)
                            {
                                obj = strings;
                            }
                            else 
                            {
                                obj = new string[ss.Count];
                                strings = (string[])obj;
                                ss.CopyTo(strings, 0);
                            }
                            ss.Clear();
                        }
                        break;
                    }
                case RegistryValueKind.DWord:
                    {
                        if (string.IsNullOrEmpty(value))
                        {
                            throw new LogicalException(this.GetType().FullName
                                                       , @"WriteRegistryItem"
                                                       , @"DWORD type has a null or empty value");
                        }
                        uint dw = 0;                        
                        // The text is parsed as unsigned decimal, so "4294967295" is accepted and
                        // hex such as "0x10" is not.
                        if (!uint.TryParse(value
                                           , System.Globalization.NumberStyles.Integer
                                           , null, out dw))
                        {
                            throw new LogicalException(this.GetType().FullName
                                                       , @"WriteRegistryItem"
                                                       , string.Format(@"value ""{0}"" is not a DWORD"
                                                                       , value));
                        }
                        // Reinterpreted as int with the same 32 bits: 4294967295 becomes -1, while
                        // values up to 2147483647 keep their number.
                        obj = unchecked((int)dw);
                        break;
                    }
                case RegistryValueKind.QWord:
                    {
                        if (string.IsNullOrEmpty(value))
                        {
                            throw new LogicalException(this.GetType().FullName
                                                       , @"WriteRegistryItem"
                                                       , @"QWord type has a null or empty value");
                        }
                        ulong qw = 0;
                        if (!ulong.TryParse(value
                                           , System.Globalization.NumberStyles.Integer
                                           , null, out qw))
                        {
                            throw new LogicalException(this.GetType().FullName
                                                       , @"WriteRegistryItem"
                                                       , string.Format(@"value ""{0}"" is not a QWord"
                                                                       , value));
                        }
                        // Same reinterpretation on 64 bits: 18446744073709551615 becomes -1.
                        obj = unchecked((long)qw);
                        break;
                    }
                case RegistryValueKind.String:
                case RegistryValueKind.ExpandString:
                    {
                        // Null text becomes an empty string; other text is unescaped.
                        obj = string.IsNullOrEmpty(value) ? string.Empty : EntityRefToPunctuaton(value);
                        break;
                    }
                case RegistryValueKind.None:
                case RegistryValueKind.Unknown:
                    {
                        // These kinds get the raw text with no unescaping or conversion.
                        obj = value;
                        break;
                    }
                default:
                    throw new LogicalException(this.GetType().FullName
                                               , @"WriteRegistryItem"
                                               , string.Format(@"unrecognized registry value type ""{0}"""
                                                               , valueType));
            }
            try
            {
                // SystemRegisterException from the write is caught and reported, so one bad value
                // does not stop the rest of the document.
                ZwWinBase.SystemRegistry.SetValue(parentKey, itemName, obj, valueType);
            }
            catch (ZwWinBase.SystemRegisterException ex)
            {
                IExceptionMedia exMedia = new WinDialogAndOutputTraceExceptionMedia();
                ex.Emerge(exMedia); ex.Log(exMedia);
            }
        }
        //处理要素文本
        protected override void SubWriteElementLine(tagContext ctx
                                                    , string cls
                                                    , string id
                                                    , string name
                                                    , string nssymble
                                                    , string ns
                                                    , Dictionary<string, string> atts
                                                    , string value)
        {
            // Handles a leaf element under the current key: the item class becomes a registry
            // value built from the type and count attributes, the entry class makes sure a subkey
            // of that name exists, and any other class is rejected. A null context object means no
            // key is open, and the line is skipped.
            object obj = ctx.curObj;
            if (obj == null) return;
            RegistryKey parentKey = obj as RegistryKey;
            if (parentKey == null)
            {
                throw new LogicalException(this.GetType().FullName
                                           , @"SubWriteElementLine"
                                           , string.Format("the type of object that on the top of the stack is not registry key type. It's \"{0}\""
                                                           , obj.GetType().FullName));
            }

            // The type attribute is read only when attributes exist; a null result leads to the
            // error below for items and is ignored for entries.
            string valueType = atts == null?null:atts.ContainsKey(SystemRegisterDeserializer.s_strAttType)? atts[SystemRegisterDeserializer.s_strAttType]:null;
            if (cls == SystemRegisterDeserializer.s_strItem)
            {
                if (string.IsNullOrEmpty(valueType))
                {
                    throw new LogicalException(this.GetType().FullName
                                               , @"SubWriteElementLine"
                                               , string.Format(@"registry item without a ""{0}"" attribute"
                                                               , SystemRegisterDeserializer.s_strAttType));
                }

                //value type
                RegistryValueKind regValType = RegistryValueKind.None;
                // The type is matched by enum name, e.g. "DWord" or "MultiString"; the IsDefined
                // check rejects numeric text such as "99" that TryParse would accept as an
                // undefined value.
                if (!Enum.TryParse<RegistryValueKind>(valueType, out regValType) 
                    || !Enum.IsDefined(typeof(RegistryValueKind), regValType))
                {
                    throw new LogicalException(this.GetType().FullName
                                               , @"SubWriteElementLine"
                                               , string.Format(@"unrecognized registry value type ""{0}""",valueType));
                }

                //value count
                string sValueCout = atts.ContainsKey(SystemRegisterDeserializer.s_strAttCount)? atts[SystemRegisterDeserializer.s_strAttCount]:null;
                // atts is non-null here because the type attribute was found in it. An absent or
                // empty count leaves -1, which WriteRegistryItem treats as no count given.
                int valueCount = -1;
                if (!string.IsNullOrEmpty(sValueCout) && !int.TryParse(sValueCout, out valueCount)) 
                {
                    throw new LogicalException(this.GetType().FullName
                                               , @"SubWriteElementLine"
                                               , string.Format(@"unrecognized registry value count ""{0}""", sValueCout));
                }

                // Both the name and the value are unescaped before being passed on.
                WriteRegistryItem(parentKey
                                  , EntityRefToPunctuaton(name)
                                  , regValType
                                  , valueCount
                                  , EntityRefToPunctuaton(value));
            }
            else if (cls == SystemRegisterDeserializer.s_strEntry)
            {
                try
                {
                    // The key returned here is not stored, so later lines still write under
                    // parentKey.
                    ZwWinBase.SystemRegistry.OpenRegistry(parentKey, EntityRefToPunctuaton(name), false, true);
                }
                catch (ZwWinBase.SystemRegisterException ex)
                {
                    IExceptionMedia exMedia = new WinDialogAndOutputTraceExceptionMedia() ;
                    ex.Emerge(exMedia);ex.Log(exMedia);
                }
            }
            else 
            {
                throw new LogicalException(this.GetType().FullName
                                           , @"SubWriteElementLine"
                                           , string.Format(@"unexpected class name ""{0}""", cls));
            }
        }

        /// <summary>
        /// Document start and end need no work, since keys are opened and values written as each
        /// element arrives.
        /// </summary>
        protected override void SubBeginWriteDocument()
        {
           
        }
        //结束输出文档
        protected override void SubEndWriteDocument()
        {
        }        
        //强制清空全部缓冲区
        public override void Flush()
        {
        }        
        //释放资源。
        public override void Close()
        {            
        }        
    }
    ///////////////////////////////////////////////////////////////
}
