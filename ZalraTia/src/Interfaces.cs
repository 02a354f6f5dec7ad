using System;
using System.Collections.Generic;
using System.Text;

namespace ZalraTia
{
    /// <summary>
    /// A writer of documents. Document.Serialize walks its tree and calls the six callbacks the
    /// writer hands out, passing the writer itself as user data.
    /// </summary>
    public interface ISerializer : IDisposable
    {
        Encoding Encoding { get; set; }
        TerminalType Terminal { get; }
        bool IsContainer { get; }
        bool IsWritingStarted { get; }
        bool OutputID { get; set; }
        void Flush();
        void Close();
        Document.BeginDocumentCallbacker BeginDocumentDelegate();
        Document.EndDocumentCallbacker EndDocumentDelegate();
        Document.BeginElementCallbacker BeginElementCallbacker();
        Document.ValueCallbacker ValueDelegate();
        Document.EndElementCallbacker EndElementDelegate();
        Document.ElementLineCallbacker ElementLineDelegate();
    }

    /// <summary>
    /// A reader of documents. Document.Deserialize asks for elements until IsEOS; each names its
    /// parent by id, and a call that gives no class name gives no element.
    /// </summary>
    public interface IDeserializer
    {
        Encoding Encoding { get; }
        string Version { get; }
        TerminalType Terminal { get; }
        bool IsContainer { get; }
        bool IsEOS { get; }
        string RootID { get; }
        void ReadNextElement(Document doc, out string cls, out string id, out string parentId, out string name,
            out string nssymble, out string ns, out Dictionary<string, string> atts, out string value);
        void Close();
    }

    /// <summary>
    /// Makes the validators a document checks its elements with.
    /// </summary>
    public interface IValidatorFactory
    {
        IElementValidator CreateElementValidator(Element elm, Document doc);
        IDocumentValidator CreateDocumentValidator(Document doc);
    }

    /// <summary>
    /// Checks, and may rewrite, each field of one element; a refused field throws.
    /// </summary>
    public interface IElementValidator
    {
        string VerifyClass(string cls);
        string VerifyNameModify(string name);
        string VerifyValueModify(string value);
        string VerifyNamespace(string ns);
        string VerifyNamespaceSymble(string symble);
        string VerifyNamespaceReference(string nsr);
        string VerifyAddAttribut(string att, string value);
        Element VerifyAddElement(Element parent, Element newElm);
        Element VerifyParentModify(Element parent);
    }

    /// <summary>
    /// Checks the ids and the root of a document.
    /// </summary>
    public interface IDocumentValidator
    {
        string VerifyId(string id);
        Element VerifyRootElement(Element newElm);
    }
}
