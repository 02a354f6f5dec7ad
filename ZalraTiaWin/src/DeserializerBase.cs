/*
 * Abstract base for deserializers that read a document one element at a time. It holds an optional
 * parent deserializer and a version string, and derives end-of-stream from a Reader property that
 * subclasses must override, because the base accessors throw. Subclasses supply the encoding,
 * terminal type, closing and element reading.
 */
namespace ZalraTiaWin {
    using System;
    using System.Collections.Generic;
    using System.Text;
    
    using ZwBase;
    using ZwBase.Metadata;
    using ZalraTia;
    using Encoding = System.Text.Encoding;
    
    #region 序列化基类
    
    [ProgramInfo("Sample Author", "0.1")]
    public abstract class DeserializerBase : IDeserializer, IDisposable {
        
        #region Fields
        
        /// <summary>
        /// Null unless the parent constructor or the Parent setter assigns one.
        /// </summary>
        private IDeserializer m_parent;
        
        /// <summary>
        /// Starts as "1.0" and becomes null once Dispose(true) runs, so Version returns null after
        /// disposal.
        /// </summary>
        private string m_version = "1.0";
        
#endregion
        
        #region Parent
        
        public IDeserializer Parent {
            get {
                return this.m_parent;
            }
            set {
                this.m_parent = value;
            }
        }
        
#endregion
        
        #region RootID
        
        /// <summary>
        /// The base returns null for every instance; subclasses override it to report a root
        /// identifier.
        /// </summary>
        public virtual string RootID {
            get {
                return null;
            }
        }
        
#endregion
        
        #region CTOR
        
        public DeserializerBase() {
            this.m_parent = null;
        }
        
        public DeserializerBase(IDeserializer parent) {
            this.m_parent = parent;
        }

#endregion
        
        #region Dispose
        
        /// <summary>
        /// Runs Dispose(true) and then suppresses finalization, so a finalizer never repeats the
        /// cleanup.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Only the disposing path clears state; with false nothing is released here.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                this.m_version = null;
            }
        }

#endregion
        
        #region Attributes-------------------------------
        
        public string Version {
            get {
                return this.m_version;
            }
        }
        
        #endregion
        
        #region Reader.Virtual
        
        /// <summary>
        /// Both accessors throw VirtualFunctionNotOverrideException with the runtime type name, so
        /// any subclass that reads or sets Reader must override it.
        /// </summary>
        protected virtual IInputer Reader {
            get {
                throw new VirtualFunctionNotOverrideException(this.GetType().FullName, "Reader");
            }
            set {
                throw new VirtualFunctionNotOverrideException(this.GetType().FullName, "Reader");
            }
        }
        
#endregion
        
        #region IDeserializer Members-------------------
        
        #region Encoding
        
        public abstract Encoding Encoding { get; }
        
#endregion
        
        #region Terminal
        
        public abstract TerminalType Terminal { get; }

#endregion
        
        #region Functions
        
        public virtual bool IsContainer {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Gives true when Reader is null, otherwise the reader's EndOfStream; without a Reader
        /// override the getter throws instead of returning.
        /// </summary>
        public virtual bool IsEOS {
            get {
                if (this.Reader == null) {
                    return true;
                }
                return this.Reader.EndOfStream;
            }
        }
        
#endregion
        
        #region Methods
        
        public abstract void Close();
        
        /// <summary>
        /// One call hands back every part of a single element through out parameters, with
        /// attributes as name-to-value pairs in atts.
        /// </summary>
        public abstract void ReadNextElement(Document doc, out string cls, out string id, out string parentId, out string name, out string nssymble, out string ns, out Dictionary<string, string> atts, out string value);
        
        #endregion
        #endregion
    }

#endregion
}
