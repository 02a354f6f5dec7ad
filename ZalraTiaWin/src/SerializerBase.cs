/*
 * Base for serializers that write a document as nested elements while keeping a stack of
 * per-element context values. The public ISerializer methods check call order, strip ids unless
 * OutputID is set, and push or pop context; the actual writing goes to the abstract Sub methods
 * that subclasses implement. BeginWriteDocument must come first, because it pushes a level-0 entry
 * that stays at the bottom until EndWriteDocument pops it and then flushes and closes the output.
 * Document drives the instance through static callbacks that expect the serializer as user data.
 */
using System;
using System.Collections.Generic;

using ZalraTia;
using ZwBase;
using ZwBase.Metadata;

namespace ZalraTiaWin
{
    [ProgramInfo("EvdeVio", "0.1")]
    public abstract class SerializerBase:ISerializer
    {
        /// <summary>
        /// When false, every id is replaced with null before any Sub method sees it.
        /// </summary>
        private bool m_bOutputId;
        /// <summary>
        /// The top entry belongs to the innermost accepted element. Entries are tagContext values,
        /// so changing one means copying it, editing the copy and writing it back through Context.
        /// </summary>
        private Stack<tagContext> m_Context;
        /// <summary>
        /// Context used outside any element and for bypassed elements: level 0, no class, id or
        /// object, and an open head.
        /// </summary>
        private static tagContext GetDefaultTagCtx()
        {
            tagContext tag;
            tag.curCls = null;
            tag.curId = null;
            tag.curLevel = 0;
            tag.curObj = null;
            tag.bElmHeadClosed = false;
            return tag;
        }
        /// <summary>
        /// Receives the parent's context. Returning true accepts the element, and obj is stored in
        /// the context that gets pushed. Returning false means nothing is pushed, and the caller
        /// must end the element as bypassed.
        /// </summary>
        protected abstract bool SubBeginWriteElement(
            tagContext ctx,
            string cls,
            string id,
            string name,
            string nssymble,
            string ns,
            Dictionary<string,string> atts,
            out Object obj);
        /// <summary>
        /// Receives the context of the element being closed, or the default context when that
        /// element was bypassed.
        /// </summary>
        protected abstract void SubEndWriteElement(tagContext ctx);
        protected abstract void SubWriteValue(string value);
        /// <summary>
        /// Receives the parent's context, because a childless element pushes no context of its own.
        /// </summary>
        protected abstract void SubWriteElementLine(
            tagContext ctx,
            string cls,
            string id,
            string name,
            string nssymble,
            string ns,
            Dictionary<string, string> atts,
            string value);
        protected abstract void SubBeginWriteDocument();
        protected abstract void SubEndWriteDocument();

        public bool OutputID
        {
            get
            {
                return m_bOutputId;
            }
            set
            {
                m_bOutputId = value;
            }
        }

        /// <summary>
        /// Created again on demand if read after Dispose has set the field to null.
        /// </summary>
        protected Stack<tagContext> CtxStack
        {
            get
            {
                if (null == m_Context)
                {
                    m_Context = new Stack<tagContext>();
                }
                return m_Context;
            }
        }
        /// <summary>
        /// Within a document this also counts the bottom entry from BeginWriteDocument, so it is
        /// one more than the number of open elements.
        /// </summary>
        protected int StackDepth
        {
            get
            {
                return CtxStack.Count;
            }
        }
        /// <summary>
        /// Reading an empty stack gives a fresh default instead of throwing. Writing replaces the
        /// top entry and needs at least one entry, since Stack.Pop throws on an empty stack.
        /// </summary>
        protected tagContext Context
        {
            get
            {
                if (CtxStack.Count == 0)
                {
                    return GetDefaultTagCtx();
                }
                return CtxStack.Peek();
            }
            set
            {
                CtxStack.Pop();
                CtxStack.Push(value);
            }
        }
        /// <summary>
        /// 0 outside any element. Each element pushed through PushContext is one deeper than its
        /// parent.
        /// </summary>
        public int Level
        {
            get
            {
                return Context.curLevel;
            }
        }
        public string CurClass
        {
            get
            {
                return Context.curCls;
            }
        }

        /// <summary>
        /// Copies the current top, overwrites its fields and pushes the result one level deeper.
        /// Example: with only the document entry at level 0 on the stack, the first element is
        /// pushed at level 1 and its child at level 2.
        /// </summary>
        protected void PushContext(string cls, string id, Object obj, bool bElmHeadClosed)
        {
            tagContext tag = Context;
            tag.bElmHeadClosed = bElmHeadClosed;
            tag.curCls = cls;
            tag.curId = id;
            tag.curObj = obj;
            // don't forget
            tag.curLevel++;
            CtxStack.Push(tag);
        }
        protected void PopContext()
        {
            CtxStack.Pop();
        }
        /// <summary>
        /// The XOR means the write-back happens only when the flag actually changes. If the stack
        /// is empty and the flag differs from the default, the Pop in the Context setter throws.
        /// </summary>
        protected void SetElementHeadClosed(bool bElmHeadClosed)
        {
            tagContext tag = Context;
            if(tag.bElmHeadClosed ^ bElmHeadClosed)
            {
                tag.bElmHeadClosed = bElmHeadClosed;
                Context = tag;
            }
        }

        #region ISerializer members
        /// <summary>
        /// The stack is created eagerly here. The lazy path in CtxStack covers reads after Dispose.
        /// </summary>
        public SerializerBase()
        {
            m_Context = new Stack<tagContext>();
        }
        public abstract void Flush();
        public abstract void Close();
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && null != m_Context)
            {
                m_Context.Clear();
                m_Context = null;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Throws before any output if the innermost element's head is still open or if cls is
        /// null. An accepted element is pushed with its head marked closed, so the check passes for
        /// its children and for the elements that follow it.
        /// </summary>
        public bool BeginWriteElement(
            string cls,
            string id,
            string name,
            string nssymble,
            string ns,
            Dictionary<string, string> atts)
        {
            if (CtxStack.Count > 0 && !Context.bElmHeadClosed)
            {
                throw new LogicalException(
                    "SerializerBase",
                    "BeginWriteElement",
                    "The header of last element was unclosed");
            }
            if (null == cls)
            {
                throw new InvalidArgException(
                    "SerializerBase",
                    "BeginWriteElement",
                    "null element class name 'cls'");
            }
            if(!OutputID)
            {
                id = null;
            }
            Object obj = null;
            if (SubBeginWriteElement(Context, cls, id, name, nssymble, ns, atts, out obj))
            {
                PushContext(cls, id, obj, true);
                return true;
            }
            return false;
        }
        /// <summary>
        /// A bypassed element pushed nothing, so the stack is left unchanged and the Sub method
        /// gets the default context. Otherwise the element's own entry is popped and passed on.
        /// </summary>
        public void EndWriteElement(bool bElmWasBypassed)
        {
            tagContext tag = bElmWasBypassed ? GetDefaultTagCtx() : Context;
            if(!bElmWasBypassed)
            {
                if(!tag.bElmHeadClosed)
                {
                    throw new LogicalException(
                        "SerializerBase",
                        "EndWriteElement",
                        "The header of last element was unclosed");
                }
                CtxStack.Pop();
            }
            SubEndWriteElement(tag);
        }
        public void WriteValue(string value)
        {
            SubWriteValue(value);
        }
        /// <summary>
        /// Keeps begin and end paired: an element that is refused gets no value but is still ended,
        /// as bypassed.
        /// </summary>
        public void WriteElement(
            string cls,
            string id,
            string name,
            string nssymble,
            string ns,
            Dictionary<string, string> atts,
            string value)
        {
            bool next = BeginWriteElement(cls, id, name, nssymble, ns, atts);
            if (next)
            {
                WriteValue(value);
            }
            EndWriteElement(!next);
        }
        /// <summary>
        /// Writes a childless element in one call without pushing any context, so Level and
        /// CurClass still describe the parent.
        /// </summary>
        public void WriteElementLine(
            string cls,
            string id,
            string name,
            string nssymble,
            string ns,
            Dictionary<string, string> atts,
            string value
            )
        {
            if(!OutputID)
            {
                id = null;
            }
            SubWriteElementLine(Context, cls, id, name, nssymble, ns, atts, value);
        }
        /// <summary>
        /// The bottom entry uses empty strings and a closed head, so the first BeginWriteElement
        /// passes its open-head check, and element levels count up from 0.
        /// </summary>
        public void BeginWriteDocument()
        {
            IsWritingStarted = true;
            tagContext tag;
            tag.curCls = string.Empty;
            tag.curId = string.Empty;
            tag.curLevel = 0;
            tag.curObj = null;
            tag.bElmHeadClosed = true;
            CtxStack.Push(tag);
            SubBeginWriteDocument();
        }
        /// <summary>
        /// Pops whatever is on top, which is the document entry only if every element has ended.
        /// The subclass then writes its closing output before Flush and Close run, in that order.
        /// </summary>
        public void EndWriteDocument()
        {
            CtxStack.Pop();
            SubEndWriteDocument();
            Flush();
            Close();
        }

        public abstract bool IsWritingStarted
        {
            get;
            protected set;
        }
        #endregion
        #region ISerializer delegates
        /// <summary>
        /// The static callbacks reach this instance only through udata, so Document must be given
        /// this serializer as the user data.
        /// </summary>
        public Document.BeginDocumentCallbacker BeginDocumentDelegate()
        {
            return BeginDocumentCB;
        }
        public Document.EndDocumentCallbacker EndDocumentDelegate()
        {
            return EndDocumentCB;
        }
        public Document.BeginElementCallbacker BeginElementCallbacker()
        {
            return BeginElementCB;
        }
        public Document.ValueCallbacker ValueDelegate()
        {
            return ValueCB;
        }
        public Document.EndElementCallbacker EndElementDelegate()
        {
            return EndElementCB;
        }
        public Document.ElementLineCallbacker ElementLineDelegate()
        {
            return ElementLineCB;
        }
        #endregion
        #region ISerializer delegates implement
        /// <summary>
        /// Every callback casts udata back to SerializerBase, throws InvalidArgException for null
        /// or any other type, and forwards the call to the instance method.
        /// </summary>
        private static void BeginDocumentCB(Document doc, Object udata)
        {
            SerializerBase ser = udata as SerializerBase;
            if (null == ser)
            {
                throw new InvalidArgException(
                    "SerializerBase",
                    "BeginDocumentCB",
                    "mismatched type of Serializer 'udata'"
                    );
            }
            ser.BeginWriteDocument();
        }
        private static void EndDocumentCB(Document doc, Object udata)
        {
            SerializerBase ser = udata as SerializerBase;
            if (null == ser)
            {
                throw new InvalidArgException(
                    "SerializerBase",
                    "EndDocumentCB",
                    "mismatched type of Serializer 'udata'"
                    );
            }
            ser.EndWriteDocument();
        }
        /// <summary>
        /// Also rejects a null element. It returns the accept flag from BeginWriteElement, which
        /// tells Document whether the element was entered.
        /// </summary>
        private static bool BeginElementCB(Element elm, Object udata)
        {
            SerializerBase ser = udata as SerializerBase;
            if (null == ser)
            {
                throw new InvalidArgException(
                    "SerializerBase",
                    "BeginElementCB",
                    "mismatched type of Serializer 'udata'"
                    );
            }
            if(null == elm)
            {
                throw new InvalidArgException(
                    "SerializerBase",
                    "BeginElementCB",
                    "null element 'elm'"
                    );
            }
            return ser.BeginWriteElement(elm.Class, elm.Id, elm.Name, elm.NamespaceSymble, elm.Namespace, elm.Attributs);
        }
        private static void ValueCB(string value, Object udata)
        {
            SerializerBase ser = udata as SerializerBase;
            if (null == ser)
            {
                throw new InvalidArgException(
                    "SerializerBase",
                    "ValueCB",
                    "mismatched type of Serializer 'udata'"
                    );
            }
            ser.WriteValue(value);
        }
        /// <summary>
        /// The element argument is not used; only the bypass flag is forwarded.
        /// </summary>
        private static void EndElementCB(bool bElmWasBypassed, Element elm, Object udata)
        {
            SerializerBase ser = udata as SerializerBase;
            if (null == ser)
            {
                throw new InvalidArgException(
                    "SerializerBase",
                    "EndElementCB",
                    "mismatched type of Serializer 'udata'"
                    );
            }
            ser.EndWriteElement(bElmWasBypassed);
        }
        /// <summary>
        /// Passes elm.Value so the element's content is written in the same call.
        /// </summary>
        private static void ElementLineCB(Element elm, Object udata)
        {
            SerializerBase ser = udata as SerializerBase;
            if (null == ser)
            {
                throw new InvalidArgException(
                    "SerializerBase",
                    "ElementLineCB",
                    "mismatched type of Serializer 'udata'"
                    );
            }
            if(null == elm)
            {
                throw new InvalidArgException(
                    "SerializerBase",
                    "ElementLineCB",
                    "null element 'elm'"
                    );
            }
            ser.WriteElementLine(elm.Class, elm.Id, elm.Name, elm.NamespaceSymble, elm.Namespace, elm.Attributs, elm.Value);
        }
        #endregion

        public abstract System.Text.Encoding Encoding
        {
            get;
            set;
        }

        public abstract TerminalType Terminal
        {
            get;
        }

        public abstract bool IsContainer
        {
            get;
        }
    }
}
