/*
 * Sends serializer output into a Windows Forms RichTextBox. RichTextBoxOutputer appends each
 * string to the control's Text, and RichTextBoxSerializer exposes that outputer to
 * XMLSerializerBase as its Writer. Before values reach output, the serializer replaces each first
 * character of Constan.s_strNewLine with the first character of Constan.s_strSpace. Whether
 * writing has started is read back from the control's text length, so clearing the box makes it
 * report false again.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ZalraTia;
using ZwBase.Metadata;
using ZwBase;
using Encoding = System.Text.Encoding;

namespace ZalraTiaWin
{
    /// <summary>
    /// Holds the control passed to the constructor, and the constructor rejects null with
    /// InvalidArgException.
    /// </summary>
    internal class RichTextBoxOutputer : OutputBase
    {
        private RichTextBox m_textBox;
        public RichTextBoxOutputer(RichTextBox rtb)
        {
            if (rtb == null)
                throw new InvalidArgException(GetType().FullName, "RichTextBoxOutputer", "null rich text box control object 'rtb'");
            m_textBox = rtb;
        }
        public override Encoding Encoding
        {
            get { return Encoding.Unicode; }
            set { }
        }
        public string Text
        {
            get {
                if (m_textBox == null)
                    return string.Empty;
                return m_textBox.Text;
            }
        }
        public override void OutputString(string str)
        {
            // Appends by assigning a new Text built from the old text plus str, so the control's
            // whole content grows with every call.
            m_textBox.Text += str;
        }
        public override void ClearAll()
        {
            m_textBox.Text = string.Empty;
        }
    }
    public class RichTextBoxSerializer : XMLSerializerBase
    {
        private RichTextBoxOutputer m_writer;
        public RichTextBoxSerializer() { }
        /// <summary>
        /// The parameterless constructor leaves m_writer null, so only this constructor gives
        /// Writer a target.
        /// </summary>
        public RichTextBoxSerializer(RichTextBox rtb)
        {
            m_writer = new RichTextBoxOutputer(rtb);
        }
        protected override IOutputer Writer
        {
            get { return m_writer; }
        }
        public override bool IsContainer
        {
            get { return false; }
        }
        public override TerminalType Terminal
        {
            get { return TerminalType.TextBox; }
        }
        /// <summary>
        /// True once the box holds any text. It is false when there is no writer, including after
        /// Dispose.
        /// </summary>
        public override bool IsWritingStarted
        {
            get
            {
                if (m_writer == null)
                    return false;
                return m_writer.Text.Length > 0;
            }
            protected set { }
        }
        public override Encoding Encoding
        {
            get { return Encoding.Unicode; }
            set { }
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Runs after base disposal and drops the writer reference only on explicit disposal.
            // The control itself is not disposed here.
            if (disposing)
            {
                m_writer = null;
            }
        }
        protected override void SubWriteValue(string value)
        {
            if (value == null)
                return;
            // For example, with those characters, a value "a" + newline char + "b" becomes "a b"
            // and is written on one line after the GetTableString(Level) prefix.
            value = value.Replace(Constan.s_strNewLine[0], Constan.s_strSpace[0]);
            WriteLine(GetTableString(Level) + value);
        }

        protected override void SubWriteElementLine(tagContext ctx, string cls, string id, string name, string nssymble, string ns, System.Collections.Generic.Dictionary<string, string> atts, string value)
        {
            // The null check protects Replace, and a null value is still handed on to the base
            // method.
            if (value != null)
                value = value.Replace(Constan.s_strNewLine[0], Constan.s_strSpace[0]);
            base.SubWriteElementLine(ctx, cls, id, name, nssymble, ns, atts, value);
        }
    }
}
