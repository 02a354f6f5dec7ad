/*
 * Reports exceptions to the user with a message box and records them silently to
 * System.Diagnostics.Trace. Noise picks the icon and buttons from the fault level, shows the
 * description and maps the button pressed to an ExceptionResult. SystemNoise returns Ok without
 * showing anything, and the three Record message methods ignore their input.
 */
using System;
using ZwBase;
using ZwBase.Metadata;
using System.Windows.Forms;

namespace ZalraTiaWin
{
    [ProgramInfo("Developer Two", "0.1")]
    public class WinDialogAndOutputTraceExceptionMedia : IExceptionMedia
    {
        #region IExceptionMedia 成员

        public WinDialogAndOutputTraceExceptionMedia()
        {
        }

        public ExceptionResult SystemNoise(Exception se)
        {
            return ExceptionResult.Ok;
        }

        public ExceptionResult Noise(IException e)
        {
            if (e == null)
                throw new InvalidArgException("WinExceptionMedia", "Noise", "null exception 'e'");
            // Levels other than the three handled below keep no icon and a plain OK button.
            MessageBoxIcon icon = MessageBoxIcon.None;
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            // The fault text goes into the dialog title and the description into the body.
            string title = string.Format("Cloud Travel: {0}", e.Fault);
            switch (e.Level)
            {
                case FaultLevel.Error:
                    icon = MessageBoxIcon.Asterisk;
                    buttons = MessageBoxButtons.OK;
                    break;
                case FaultLevel.Warning:
                    icon = MessageBoxIcon.Exclamation;
                    // Only warnings offer a choice; every other level can only be acknowledged.
                    buttons = MessageBoxButtons.AbortRetryIgnore;
                    break;
                case FaultLevel.Fatal:
                    icon = MessageBoxIcon.Hand;
                    buttons = MessageBoxButtons.OK;
                    break;
            }
            string prompt =
                string.Format("An exception was occured." +
                                "\nDiscription:" +
                                "\n{0}"
                                , e.Description);
            DialogResult result = MessageBox.Show(prompt, title, buttons, icon);

            // OK and Ignore continue and Retry asks for a retry, while Abort on a warning dialog
            // falls to the default and returns Terminate.
            switch (result)
            {
                case DialogResult.OK:
                case DialogResult.Ignore:
                case DialogResult.Yes:
                    return ExceptionResult.Ok;
                case DialogResult.Retry:
                    return ExceptionResult.Retry;
                default:
                    return ExceptionResult.Terminate;
            }
        }

        public void RecordSilently(IException e)
        {
            if (e == null)
                throw new InvalidArgException("WinExceptionMedia",
                    "RecordSilently", "null exception 'e'");
            // Uses the same framed layout as the rich text box media, written as one Trace line.
            System.Diagnostics.Trace.WriteLine(
                        string.Format("\n" +
                        "*-*-*-*-*-*-*-*-*-*-* !!!EXCEPTION!!! *-*-*-*-*-*-*-*-*-*-*" +
                        "\n{0}" +
                        "\n{1}" +
                        "\n{2}" +
                        "\n*-*-*-*-*-*-*-*-*-*-* !!!EXCEPTION!!! *-*-*-*-*-*-*-*-*-*-*"
                        , e.Class + "." + e.Function
                        , e.Fault
                        , e.Description)
                        );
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
