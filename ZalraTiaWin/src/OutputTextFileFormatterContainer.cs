/*
 * Ties a formatter container to one FileStreamOutputer, which is created from a file path and
 * encoding at construction. Writer, FileName and Encoding all delegate to that outputer. The
 * formatter infos and default formatter type pass straight to the base container.
 */
namespace ZalraTiaWin
{
    using System;
    using ZwBase;
    using ZwBase.Metadata;
    using ZwWinBase.Utilities;
    using ZalraTia;

    [ProgramInfo("JaneRoe", "0.1")]
    public class OutputTextFileFormatterContainer : OutputFormatterContainer
    {
        private FileStreamOutputer m_outputer;

        public OutputTextFileFormatterContainer(Regular2Type[] fmtInfos, Type defFmtType, string filePath, System.Text.Encoding encoding) : base(fmtInfos, defFmtType)
        {
            m_outputer = new FileStreamOutputer(filePath, encoding);
        }
    
        public string FileName
        {
            get
            {
                return m_outputer.FileName;
            }
            set
            {
                // Renaming only changes the outputer's target. This class does not reopen or move
                // anything itself.
                m_outputer.FileName = value;
            }
        }

        protected override IOutputer Writer
        {
            get
            {
                return m_outputer;
            }
        }


        public override System.Text.Encoding Encoding
        {
            get
            {
                // The field is assigned after the base constructor has run, so a read of this
                // virtual property during base construction would see null and fall back to
                // UTF-16.
                if (m_outputer == null)
                {
                    return System.Text.Encoding.Unicode;
                }
                else 
                {
                    return m_outputer.Encoding;
                }
            }
            set
            {
                // A null assignment keeps the current encoding instead of clearing it.
                if (value == null) { return; }
                m_outputer.Encoding = value;
            }
        }
    }
}
