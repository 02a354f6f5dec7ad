/*
 * Base for formatters that write plain text rather than XML. It always reports a Text terminal and
 * never acts as a container. It holds an externally assigned IOutputer that subclasses write to
 * directly. It also exposes an EndOfSegment flag that only subclasses can set.
 */
namespace ZalraTiaWin
{
    using System.Collections.Generic;
    using ZwBase;
    using ZwBase.Metadata;
    using ZwWinBase.Utilities;
    using ZalraTia;

    [ProgramInfo("JaneRoe", "0.1")]
    public abstract class OutputTextFormatter : SerializerBase
    {
        private IOutputer m_wirter;
        /// <summary>
        /// Starts true, so before anything is written the formatter reports that it sits at a
        /// segment boundary.
        /// </summary>
        private bool m_bEndofSegment = true;
        private TerminalType m_terminal = TerminalType.Text;

        public OutputTextFormatter()
        {
        }

        /// <summary>
        /// Must be assigned before any writing begins. Subclasses such as
        /// DefaultOutputTextFileFormatter call it without checking for null.
        /// </summary>
        public IOutputer Writer
        {
            get
            {
                return m_wirter;
            }
            set
            {
                m_wirter = value;
            }
        }

        /// <summary>
        /// Formatters that support keyed lookups must override this, because the base version
        /// always throws.
        /// </summary>
        public virtual string GetKeyField(string cls, string id, string name, string nssymble, string ns, Dictionary<string, string> atts, string value)
        {
            throw new VirtualFunctionNotOverrideException(this.GetType().FullName, "GetKeyField");
        }

        public override TerminalType Terminal
        {
            get
            {
                return m_terminal;
            }
        }


        public override bool IsContainer
        {
            get { return false; }
        }


        public bool EndOfSegment
        {
            get
            {
                return m_bEndofSegment;
            }
            protected set
            {
                m_bEndofSegment = value;
            }
        }
    }
}
