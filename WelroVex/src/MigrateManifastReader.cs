/*
 * Reads a migration manifest as a ZalraTia ISerializer sink instead of writing anything. The
 * Document invokes the static callbacks returned by the …Delegate methods and passes this reader
 * as udata. Each callback checks its arguments, casts udata back to the reader, and forwards to
 * the matching instance method. BeginElement and ElementLine ask the IMigrateManifestHandler for a
 * handler by the element's path and invoke it with the migrate context. Values and element ends
 * are ignored. BeginDocument stores the document, and EndDocument clears it.
 */
using System;
using System.Text;
using ZalraTia;

namespace WelroVex
{
    /// <summary>
    /// MigrateManifastReader is an implementation of ZalraTia's ISerializer,
    /// used for loading migrate manifast infomation.
    /// </summary>
    public class MigrateManifastReader : ISerializer, IDisposable
    {
        /// <summary>
        /// Signature every per-path migration action must match: the context, the manifest element,
        /// and its path.
        /// </summary>
        public delegate void ManifastItemHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath);

        private IMigrateManifestHandler m_manifestHandler;

        /// <summary>
        /// Starts as a no-op, used when the manifest handler returns no handler for a path.
        /// </summary>
        private ManifastItemHandler m_defaultHandler = DefaultManifestHandler;

        private Document m_document;

        private ZaldeLixMigrateContext m_migCtx;

        public MigrateManifastReader(ZaldeLixMigrateContext ctx, IMigrateManifestHandler handler)
        {
            m_migCtx = ctx;
            m_manifestHandler = handler;
        }

        public ManifastItemHandler DefaultHandler
        {
            get { return m_defaultHandler; }
            // Assigning null keeps the previous handler, so DefaultHandler is never null.
            set { m_defaultHandler = value != null ? value : m_defaultHandler; }
        }

        private static void DefaultManifestHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            //do nothing
        }

        #region ISerializer implementation

        #region fields

        /// <summary>
        /// Fixed values, with setters that discard what is assigned: this sink never writes output,
        /// so these settings have no effect.
        /// </summary>
        public bool IsWritingStarted
        {
            get { return false; }
        }

        public Encoding Encoding
        {
            // Always Unicode, whatever is assigned.
            get { return Encoding.Unicode; }
            set {}
        }

        public TerminalType Terminal
        {
            get { return TerminalType.FileSystem; }
        }

        public bool IsContainer
        {
            get { return false;  }
        }

        public bool OutputID
        {
            get { return false; }
            set { }
        }

        public void Flush()
        {
            //do nothing
        }

        public void Close()
        {
            //do nothing
        }

        #endregion fields

        #region delegates


        /// <summary>
        /// Each factory returns the matching static callback; the Document is expected to pass this
        /// reader back as udata.
        /// </summary>
        public Document.BeginDocumentCallbacker BeginDocumentDelegate()
        {
            return BeginDocumentCallbacker;
        }


        public Document.EndDocumentCallbacker EndDocumentDelegate()
        {
            return EndDocumentCallbacker;
        }


        public Document.BeginElementCallbacker BeginElementCallbacker()
        {
            return MigrateManifastReader.BeginElementCallbacker;
        }


        public Document.ValueCallbacker ValueDelegate()
        {
            return ValueCallbacker;
        }


        public Document.EndElementCallbacker EndElementDelegate()
        {
            return EndElementCallbacker;
        }


        public Document.ElementLineCallbacker ElementLineDelegate()
        {
            return ElementLineCallbacker;
        }


        /// <summary>
        /// The static callbacks all follow one pattern: they throw InvalidArgException when udata
        /// is null or not a MigrateManifastReader, then forward to the instance method.
        /// </summary>
        public static void BeginDocumentCallbacker(Document doc, Object udata)
        {
            if ((null == doc) || (null == udata))
                throw new ZwBase.InvalidArgException("", "BeginDocumentCallbacker", "null document, or user data");

            var ser = udata as MigrateManifastReader;
            if (null == ser)
                throw new ZwBase.InvalidArgException("", "BeginDocumentCallbacker", "mismatched type of Serializer 'udata'");

            ser.BeginDocument(doc);
        }

        public static void EndDocumentCallbacker(Document doc, Object udata)
        {
            if ((null == doc) || (null == udata))
                throw new ZwBase.InvalidArgException("", "EndDocumentCallbacker", "null document, or user data");

            var ser = udata as MigrateManifastReader;
            if (null == ser)
                throw new ZwBase.InvalidArgException("", "EndDocumentCallbacker", "mismatched type of Serializer 'udata'");

            ser.EndDocument(doc);
        }

        public static bool BeginElementCallbacker(Element elm, Object udata)
        {
            if ((null == elm) || (null == udata))
                throw new ZwBase.InvalidArgException("", "BeginElementCallbacker", "null element, or user data");

            var ser = udata as MigrateManifastReader;
            if (null == ser)
                throw new ZwBase.InvalidArgException("", "BeginElementCallbacker", "mismatched type of Serializer 'udata'");

            // Passes back BeginElement's result: false for an element without a path, true
            // otherwise.
            return ser.BeginElement(elm);
        }


        /// <summary>
        /// Unlike the other callbacks, value itself may be null; Value ignores it anyway.
        /// </summary>
        public static void ValueCallbacker(String value, Object udata)
        {
            if (null == udata)
                throw new ZwBase.InvalidArgException("", "ValueCallbacker", "null user data");

            var ser = udata as MigrateManifastReader;
            if (null == ser)
                throw new ZwBase.InvalidArgException("", "ValueCallbacker", "mismatched type of Serializer 'udata'");

            ser.Value(value);
        }

        public static void EndElementCallbacker(bool bElmWasBypassed, Element elm, Object udata)
        {
            if ((null == elm) || (null == udata))
                throw new ZwBase.InvalidArgException("", "EndElementCallbacker", "null element, or user data");

            var ser = udata as MigrateManifastReader;
            if (null == ser)
                throw new ZwBase.InvalidArgException("", "EndElementCallbacker", "mismatched type of Serializer 'udata'");

            ser.EndElement(bElmWasBypassed, elm);
        }


        public static void ElementLineCallbacker(Element elm, Object udata)
        {
            if ((null == elm) || (null == udata))
                throw new ZwBase.InvalidArgException("", "ElementLineCallbacker", "null element, or user data");

            var ser = udata as MigrateManifastReader;
            if (null == ser)
                throw new ZwBase.InvalidArgException("", "ElementLineCallbacker", "mismatched type of Serializer 'udata'");

            ser.ElementLine(elm);
        }

        #endregion delegates

        #region handlers

        public void BeginDocument(Document doc)
        {
            // A reader built without a manifest handler fails here, at the start of the document.
            if (null == m_manifestHandler)
                throw new ZwBase.LogicalException(this.GetType().FullName, "BeginDocument", "null manifest handler");

            m_document = doc;
        }


        public void EndDocument(Document doc)
        {
            m_document = null;
        }


        public bool BeginElement(Element elm)
        {
            if (null == elm)
                throw new ZwBase.InvalidArgException(this.GetType().FullName, "BeginElement", "null element");

            // Elements without a path are reported as false, and no handler runs for them.
            var xPath = elm.Path;
            if (null == xPath)
                return false;

            // Two fallbacks apply: the manifest handler usually returns its own default when
            // nothing matches, and only if that is null too does the reader's DefaultHandler run.
            ManifastItemHandler handler = m_manifestHandler.BeginElementHandler(xPath);
            if (handler == null)
                m_defaultHandler(m_migCtx, elm, xPath);
            else
                handler(m_migCtx, elm, xPath);
            
            return true;
        }


        public void Value(String value)
        {
            //do nothing
        }


        public void EndElement(bool bElmWasBypassed, Element elm)
        {
            //do nothing
        }


        public void ElementLine(Element elm)
        {
            if (null == elm)
                throw new ZwBase.InvalidArgException(this.GetType().FullName, "ElementLine", "null element");

            // A pathless line is skipped without error.
            var xPath = elm.Path;
            if (null == xPath)
                return;

            if (null == m_manifestHandler)
                throw new ZwBase.LogicalException(this.GetType().FullName, "ElementLine", "null manifest handler");

            // Same fallback as BeginElement: the manifest handler's choice first, then this
            // reader's DefaultHandler.
            ManifastItemHandler handler = m_manifestHandler.ElementLineHandler(xPath);
            if (null == handler)
                m_defaultHandler(m_migCtx, elm, xPath);
            else
                handler(m_migCtx, elm, xPath);
        }

        #endregion handlers

        #endregion ISerializer implementation

        #region IDisposable implementation

        /// <summary>
        /// Standard dispose pattern: the virtual Dispose(bool) lets subclasses release resources,
        /// and finalization is then suppressed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///dispose unmanaged resources of subclasses in this implementation
        /// </summary>
        /// <param name="disposing">flag to judge whether dispose unmanaged resources</param>
        protected virtual void Dispose(bool disposing)
        {
            //do nothing
        }

        #endregion IDisposable implementation
    }
}
