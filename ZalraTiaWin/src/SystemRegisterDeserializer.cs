/*
 * Reads a registry key tree one element per ReadNextElement call, depth-first, for building a
 * Document. The first call opens the walk with a RegRoot element for Key, tagged with its full
 * path. Each later call works on the SRDContext at the top of a stack. It first emits the context
 * key's values one at a time as RegItem elements, each with a type attribute and, where it
 * applies, a count attribute. It then emits the subkeys as RegEntry elements, pushing a new
 * context for each one. When a key has nothing left, the call closes that key, pops its context
 * and returns with every out value null. Children link to their parent through the id stored in
 * the parent's context. IsEOS turns true once the root context has been popped.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalraTia;
using Microsoft.Win32;
using ZwWinBase;
using ZwBase;
using ZwBase.Metadata;
using Encoding = System.Text.Encoding;

namespace ZalraTiaWin
{
    [ProgramInfo("DevOne", "0.1")]
    public class SRDContext
    {
        /// <summary>
        /// The key whose subkey list held curKey; null for the root context.
        /// </summary>
        public RegistryKey parentKey;
        public RegistryKey curKey;
        /// <summary>
        /// The generated id of the element emitted for curKey. Every item and entry read from this
        /// context uses it as its parent id.
        /// </summary>
        public string parentId;
        /// <summary>
        /// Subkey and value names taken once, when the context is created; keyPos and valuePos
        /// index into these arrays as elements are emitted.
        /// </summary>
        public string[] keys;
        public string[] values;
        public int keyPos;
        public int valuePos;
        public SRDContext(RegistryKey pKey, RegistryKey cKey,
            string pId, string[] ks, string[] vs, int kp, int vp)
        {
            parentKey = pKey;
            curKey = cKey;
            parentId = pId;
            keys = ks;
            values = vs;
            keyPos = kp;
            valuePos = vp;
        }
    }

    [ProgramInfo("DevOne", "0.1")]
    public class SystemRegisterDeserializer : DeserializerBase
    {
        public static readonly char s_cSpliter = '\\';
        public static readonly string s_strRootCls = "RegRoot";
        public static readonly string s_strEntry = "RegEntry";
        public static readonly string s_strItem = "RegItem";

        public static readonly string s_strAttType = "ValueType";
        public static readonly string s_strAttCount = "ValueCount";
        public static readonly string s_strAttPath = "RootPath";

        /// <summary>
        /// Separates the hex bytes in a Binary value.
        /// </summary>
        public static readonly string s_strBinarySpliter = Constan.s_strSpace;
        /// <summary>
        /// Separates the entries in a MultiString value.
        /// </summary>
        public static readonly string s_strMutiStringSpliter = Constan.s_strNewLine;

        protected RegistryKey m_regKey;
        /// <summary>
        /// Created lazily by ContextStack. It stays null until the first read, which is how IsEOS
        /// tells "not started" from "finished".
        /// </summary>
        private Stack<SRDContext> m_contextStack;

        public SystemRegisterDeserializer() {}

        public SystemRegisterDeserializer(RegistryKey path)
        {
            Key = path;
        }

        public SystemRegisterDeserializer(string path)
        {
            Key = SystemRegistry.OpenRegistry(path, true, false);
        }

        public override TerminalType Terminal
        {
            get { return TerminalType.System; }
        }

        public override bool IsContainer
        {
            get { return false; }
        }

        public override Encoding Encoding
        {
            get { return Encoding.Unicode; }
        }

        public override bool IsEOS
        {
            // Returns false before the first read, because the stack has not been created yet. It
            // returns true after the root context has been popped and the stack is empty, so
            // ReadNextElement then throws.
            get
            {
                if (m_contextStack == null)
                {
                    return false;
                }
                return (m_contextStack.Count <= 0);
            }
        }

        public RegistryKey Key
        {
            protected get { return m_regKey; }
            set { m_regKey = value; }
        }

        protected Stack<SRDContext> ContextStack
        {
            get
            {
                if (m_contextStack == null)
                {
                    m_contextStack = new Stack<SRDContext>();
                }
                return m_contextStack;
            }
        }

        /// <summary>
        /// Emits one element from the top context in a fixed order: all values first, then all
        /// subkeys. When both are exhausted, it closes the key and pops the context, and that call
        /// emits no element.
        /// </summary>
        protected void InternalReadNextElement(Document doc, out string cls, out string id, out string parentId,
            out string name, out string nssymble, out string ns, out Dictionary<string, string> atts, out string value)
        {
            cls = null;
            id = null;
            parentId = null;
            name = null;
            nssymble = null;
            ns = null;
            atts = null;
            value = null;

            SRDContext ctx = ContextStack.Peek();
            // Values take priority, so a key's RegItem children are all read before any of its
            // RegEntry subkeys are entered.
            if ((ctx.values != null) && (ctx.values.Length > 0)
                && (ctx.valuePos < ctx.values.Length))
            {
                cls = s_strItem;
                id = doc.GenerateReasonableId();
                // parentId is the id of the element for the key being read; it is empty only if id
                // generation produced nothing for the parent.
                parentId = ctx.parentId;
                if (string.IsNullOrEmpty(parentId))
                {
                    throw new LogicalException(this.GetType().FullName, "InternalReadNextElement",
                        string.Format("a \"{0}\" has no parent", cls));
                }

                name = ctx.values[ctx.valuePos];
                atts = new Dictionary<string, string>();
                RegistryValueKind vt = ctx.curKey.GetValueKind(ctx.values[ctx.valuePos]);
                atts.Add(s_strAttType, vt.ToString());
                // -1 means the value kind carries no count, so no ValueCount attribute is added;
                // Binary and MultiString values set it to the byte or entry count.
                int iBufferCount = -1;
                value = ResolveValue(ctx.curKey.GetValue(ctx.values[ctx.valuePos]), vt, out iBufferCount);
                if (iBufferCount >= 0)
                {
                    atts.Add(s_strAttCount, iBufferCount.ToString());
                }
                // Advancing only after a successful read keeps a value that threw an exception at
                // the same position.
                ctx.valuePos++;
                return;
            }

            if ((ctx.keys != null) && (ctx.keys.Length > 0)
                && (ctx.keyPos < ctx.keys.Length))
            {
                // A null result raises SystemRegisterException naming the full path, curKey.Name
                // plus '\\' plus the subkey name.
                RegistryKey subKey = ctx.curKey.OpenSubKey(ctx.keys[ctx.keyPos]);
                if (subKey == null)
                {
                    throw new SystemRegisterException(this.GetType().FullName, "",
                        ctx.curKey.Name + s_cSpliter + ctx.keys[ctx.keyPos], 
                        "please make sure that you are authorized to access system register");
                }
                id = doc.GenerateReasonableId();
                cls = s_strEntry;
                parentId = ctx.parentId;
                if (string.IsNullOrEmpty(parentId))
                {
                    throw new LogicalException(this.GetType().FullName, "InternalReadNextElement",
                        string.Format("a \"{0}\" has no parent", cls));
                }
                name = SystemRegistry.GetRegistryKeyName(subKey);

                // The new element's id becomes the child context's parentId, so the values and
                // subkeys read next link to this entry.
                SRDContext subCtx = new SRDContext(ctx.curKey, subKey, id,
                    subKey.GetSubKeyNames(), subKey.GetValueNames(), 0, 0);
                ContextStack.Push(subCtx);

                // The parent's position advances while the child sits above it on the stack; the
                // parent resumes with the next subkey once the child is popped.
                ctx.keyPos++;
                return;
            }

            // The context's own key handle is closed when it is popped. For the root context that
            // handle is Key itself.
            ctx.curKey.Close();
            ContextStack.Pop();
            return;
        }

        /// <summary>
        /// Joins the array's strings with s_strMutiStringSpliter. Null or non-array input, or an
        /// empty array, gives an empty string with count 0. Empty entries are skipped but still
        /// counted: {"a", "", "b"} gives "a", separator, "b" with iCount 3.
        /// </summary>
        protected string PackValueSet<T>(object obj, out int iCount)
        {
            iCount = 0;
            T[] values = obj as T[];
            if ((values == null) || (values.Length <= 0))
            {
                return string.Empty;
            }
            string temp = null;
            StringBuilder sb = new StringBuilder(values.Length * 20);
            int iSum = 0;
            for (int i = 0; i < values.Length; i++)
            {
                temp = values[i].ToString();
                if ((temp != null) && (temp.Length > 0))
                {
                    // Grows the builder's capacity by each entry's length plus 2 before appending.
                    iSum += (temp.Length + 2);
                    sb.EnsureCapacity(iSum);
                    if (i == values.Length - 1)
                    {
                        sb.Append(values[i].ToString());
                    }
                    else
                    {
                        sb.Append(values[i].ToString() + s_strMutiStringSpliter);
                    }
                }
            }
            iCount = values.Length;
            return sb.ToString();
        }

        /// <summary>
        /// Turns a registry value into text according to its kind and reports the element count in
        /// iCount (-1 when not applicable). A null value gives an empty string with iCount left at
        /// -1.
        /// </summary>
        protected string ResolveValue(object obj, RegistryValueKind vt, out int iCount)
        {
            iCount = -1;
            if (obj == null)
            {
                return string.Empty;
            }

            switch (vt)
            {
                case RegistryValueKind.Binary:
                    {
                        byte[] values = obj as byte[];
                        if ((values == null) || (values.Length <= 0))
                        {
                            iCount = 0;
                            return string.Empty;
                        }
                        // Each byte is written as two uppercase hex digits, with the separator
                        // between bytes but not after the last: {0x0A, 0xFF} gives "0A",
                        // separator, "FF", count 2.
                        iCount = values.Length;
                        StringBuilder sb = new StringBuilder(values.Length * 3 + 8);
                        for (int i = 0; i < values.Length; i++)
                        {
                            if (i == values.Length - 1)
                            {
                                sb.Append(values[i].ToString("X2"));
                            }
                            else
                            {
                                sb.Append(values[i].ToString("X2") + s_strBinarySpliter);
                            }
                        }
                        return sb.ToString();
                    }
                case RegistryValueKind.MultiString:
                    {
                        return PackValueSet<string>(obj, out iCount);
                    }
                case RegistryValueKind.String:
                case RegistryValueKind.ExpandString:
                    {
                        // Expandable strings are returned as read, with no expansion done here.
                        return (obj as string);
                    }
                case RegistryValueKind.DWord:
                    {
                        int iTemp = 0;
                        if (!int.TryParse(obj.ToString(), out iTemp))
                        {
                            throw new InputStreamException(this.GetType().FullName, "ResolveValue",
                                string.Format("{0} is not a dword type", obj.ToString()));
                        }
                        // The DWORD is parsed as a signed int and shown as unsigned: a stored -1
                        // becomes "4294967295".
                        return ((uint)iTemp).ToString();
                    }
                case RegistryValueKind.QWord:
                    {
                        long lTemp = 0;
                        if (!long.TryParse(obj.ToString(), out lTemp))
                        {
                            throw new InputStreamException(this.GetType().FullName, "ResolveValue",
                                string.Format("{0} is not a dword type", obj.ToString()));
                        }
                        // Same idea for QWORD: a signed long -1 is shown as
                        // "18446744073709551615".
                        return ((ulong)lTemp).ToString();
                    }
                case RegistryValueKind.None:
                case RegistryValueKind.Unknown:
                default:
                    {
                        // Kinds without special handling fall back to the value's ToString text.
                        return obj.ToString();
                    }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // On an explicit dispose, the base class is disposed, the Key handle is disposed and
            // the context stack is dropped. A finalizer-driven call touches only the base class.
            if (disposing)
            {
                base.Dispose(true);
                if (m_regKey != null)
                {
                    m_regKey.Dispose();
                }
                m_regKey = null;
                if (m_contextStack != null)
                {
                    m_contextStack.Clear();
                }
                m_contextStack = null;
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Validates the call, then either starts the walk or defers to InternalReadNextElement.
        /// The document is needed to generate element ids.
        /// </summary>
        public override void ReadNextElement(Document doc, out string cls, out string id, out string parentId,
            out string name, out string nssymble, out string ns, out Dictionary<string, string> atts, out string value)
        {
            if (doc == null)
            {
                throw new InvalidArgException(this.GetType().FullName, "ReadNextElement",
                    "null document 'doc'");
            }
            if (Key == null)
            {
                throw new LogicalException(this.GetType().FullName,
                    "ReadNextElement", "register key not specified");
            }
            if (IsEOS)
            {
                throw new InputStreamException(this.GetType().FullName,
                    "ReadNextElement", "attempt to read after EOS flag");
            }

            // An empty stack reaches here only before the first read, since IsEOS rejects an empty
            // stack once it exists. So this branch creates the root context and returns the
            // RegRoot element.
            if (ContextStack.Count == 0)
            {
                id = doc.GenerateReasonableId();
                SRDContext ctx = new SRDContext(null, Key, id, Key.GetSubKeyNames(), Key.GetValueNames(),
                    0, 0);
                ContextStack.Push(ctx);
                cls = s_strRootCls;
                // The root links to the parent deserializer's root when one is set; otherwise it
                // has no parent id.
                if (Parent != null)
                {
                    parentId = Parent.RootID;
                }
                else
                {
                    parentId = null;
                }
                name = SystemRegistry.GetRegistryKeyName(ctx.curKey);
                nssymble = null;
                ns = null;
                atts = new Dictionary<string, string>();
                // The RootPath attribute records the full registry path of the starting key.
                atts.Add(s_strAttPath, ctx.curKey.Name);
                value = null;
                return;
            }
            InternalReadNextElement(doc, out cls, out id, out parentId, out name, out nssymble, out ns, out atts, out value);
        }

        /// <summary>
        /// Closes only Key. Subkey handles are closed as their contexts are popped during reading.
        /// </summary>
        public override void Close()
        {
            if (Key != null)
            {
                Key.Close();
            }
        }
    }
}
