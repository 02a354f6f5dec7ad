/*
 * Abstract base for text outputers in which every typed write funnels into the single abstract
 * OutputString, so a subclass only has to implement that method and the Encoding property. Lines
 * are built by appending NewLine, numbers by their default ToString text, and char arrays by
 * turning them into a string. ClearAll, Flush and Close do nothing unless overridden.
 */
using System.Text;

using ZwBase;
using ZwBase.Metadata;
using ZalraTia;
using Encoding = System.Text.Encoding;

namespace ZalraTiaWin
{
    /// <summary>
    /// a ouput object
    /// the Outputer class is a composite object, that can contain other containers and content objects. 
    /// a composite object is treated uniformly with a content object.
    /// content object: a no composite object
    /// </summary>
    [ProgramInfo("AuthorOne", "0.1")]
    public abstract class OutputBase
        : IOutputer
    {
        protected OutputBase()
        {
        }

        /// <summary>
        /// Line terminator appended by both OutputLine overloads; it defaults to a single line feed
        /// and can be replaced through NewLine.
        /// </summary>
        private string m_newLine = "\n";

        public virtual string NewLine
        {
            get { return m_newLine; }
            set { m_newLine = value; }
        }

        public abstract void OutputString(string str);

        public virtual void OutputLine(string str)
        {
            OutputString(str + NewLine);
        }

        public virtual void OutputLine()
        {
            OutputString(NewLine);
        }

        public virtual void OutputRaw(char[] bytes)
        {
            OutputString(new string(bytes));
        }
        public virtual void OutputInt32(int v)
        {
            OutputString(v.ToString());
        }
        public virtual void OutputInt64(long v)
        {
            OutputString(v.ToString());
        }
        public virtual void OutputUInt32(uint v)
        {
            OutputString(v.ToString());
        }
        public virtual void OutputUInt64(ulong v)
        {
            OutputString(v.ToString());
        }
        public virtual void OutputFloat(double d)
        {
            // Uses the default ToString, so the decimal separator follows the current culture,
            // e.g. 1.5 can come out as "1,5".
            OutputString(d.ToString());
        }

        public abstract Encoding Encoding
        {
            get;
            set;
        }

        public virtual void ClearAll()
        {
        }

        public virtual void Flush()
        {
        }

        public virtual void Close()
        {
        }
    }
    ///////////////////////////////////////////////////////////////
}
