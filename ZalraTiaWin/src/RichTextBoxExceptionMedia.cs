/*
 * Sends exceptions to a RichTextBox. RecordSilently appends a framed block with the exception's
 * class and function, fault and description to the box's text. Both Noise methods just return
 * ExceptionResult.Ok without showing anything, and the Record message methods ignore their input.
 */
using System;
using ZwBase;
using ZwBase.Metadata;
using System.Windows.Forms;

namespace ZalraTiaWin
{
    [ProgramInfo("Developer Two", "0.1")]
    public class RichTextBoxExceptionMedia : IExceptionMedia
    {
        #region IExceptionMedia 成员

        /// <summary>
        /// The box given to the constructor; never null after construction.
        /// </summary>
        private RichTextBox m_madia;

        public RichTextBoxExceptionMedia(RichTextBox rtb)
        {
            if (rtb == null)
            {
                throw new InvalidArgException(GetType().FullName,
                    "RichTextBoxExceptionMedia", "null rich text box 'rtb'");
            }
            m_madia = rtb;
        }

        public ExceptionResult SystemNoise(Exception se)
        {
            return ExceptionResult.Ok;
        }

        public ExceptionResult Noise(IException e)
        {
            return ExceptionResult.Ok;
        }

        public void RecordSilently(IException e)
        {
            if (e == null)
                throw new InvalidArgException(GetType().FullName,
                    "RecordSilently", "null exception 'e'");
            // Appends by rebuilding Text, so earlier entries stay above the new block, which
            // begins with a '\n'.
            m_madia.Text += string.Format("\n" +
                        "*-*-*-*-*-*-*-*-*-*-* !!!EXCEPTION!!! *-*-*-*-*-*-*-*-*-*-*" +
                        "\n{0}" +
                        "\n{1}" +
                        "\n{2}" +
                        "\n*-*-*-*-*-*-*-*-*-*-* !!!EXCEPTION!!! *-*-*-*-*-*-*-*-*-*-*"
                        , e.Class + "." + e.Function
                        , e.Fault
                        , e.Description);
        }

        public void RecordEvent(string message)
        {
            
        }

        public void RecordWarning(string message)
        {

        }

        public void RecordError(string message)
        {

        }

        #endregion
    }
}
