// Stand-in for the CAD host's application layer (not part of this project): the application with
// its system variables, one document manager and the documents, with only what the plug-ins call.
using System;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.EditorInput;

namespace EvnoTec.ZaldeLix.ApplicationServices
{
    public sealed class Application
    {
        private static readonly Dictionary<string, object> s_SysVars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            { "DWGTITLED", (short)0 },
            { "DWGNAME", "Drawing1.dwg" },
            { "DWGPREFIX", "" },
            { "CVPORT", (short)2 },
            { "CTAB", "Model" },
            { "SELECTSIMILARMODE", (short)130 },
        };

        private Application() { }

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        public static event SystemVariableChangedEventHandler SystemVariableChanged;

        /// <summary>Null for a name the host does not know.</summary>
        public static object GetSystemVariable(string name)
        {
            object value;
            return s_SysVars.TryGetValue(name, out value) ? value : null;
        }

        public static void SetSystemVariable(string name, object value)
        {
            s_SysVars[name] = value;
            SystemVariableChanged?.Invoke(null, new SystemVariableChangedEventArgs(true, name));
        }

        /// <summary>The host opens the topic in its help viewer; there is none here.</summary>
        public static void InvokeHelp(string file, string topic) { }
    }

    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

    public delegate void DocumentDestroyedEventHandler(object sender, DocumentDestroyedEventArgs e);

    public class DocumentCollectionEventArgs : EventArgs
    {
        public DocumentCollectionEventArgs(Document document) { Document = document; }

        public Document Document { get; }
    }

    public class DocumentDestroyedEventArgs : EventArgs
    {
        public DocumentDestroyedEventArgs(string fileName) { FileName = fileName; }

        public string FileName { get; }
    }

    /// <summary>The open drawings; the host starts with one, Drawing1.dwg.</summary>
    public sealed class DocumentCollection
    {
        private Document m_Active;

        internal DocumentCollection()
        {
            m_Active = new Document("Drawing1.dwg");
        }

        public event DocumentCollectionEventHandler DocumentBecameCurrent;

        public event DocumentDestroyedEventHandler DocumentDestroyed;

        /// <summary>Null once the last drawing is closed.</summary>
        public Document MdiActiveDocument
        {
            get { return m_Active; }
            set
            {
                m_Active = value;
                if (value != null)
                    DocumentBecameCurrent?.Invoke(this, new DocumentCollectionEventArgs(value));
            }
        }

        /// <summary>Closes the drawing; the active one leaves no drawing current.</summary>
        public void Close(Document document)
        {
            if (document == m_Active)
                m_Active = null;
            DocumentDestroyed?.Invoke(this, new DocumentDestroyedEventArgs(document.Name));
        }
    }

    public sealed class Document
    {
        public Document(string name)
        {
            Name = name;
            Editor = new Editor(this);
        }

        public string Name { get; }

        public Editor Editor { get; }

        /// <summary>The drawing's objects, as the host's COM objects (properties ObjectName, Layer, ...).</summary>
        public List<object> Objects { get; } = new List<object>();

        /// <summary>Raised when the pickfirst selection changes.</summary>
        public event EventHandler ImpliedSelectionChanged;

        /// <summary>The host serializes access to the drawing; one thread runs here.</summary>
        public DocumentLock LockDocument() { return new DocumentLock(); }

        internal void OnImpliedSelectionChanged() { ImpliedSelectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    public sealed class DocumentLock : IDisposable
    {
        internal DocumentLock() { }

        public void Dispose() { }
    }
}
