#region Sect 17
namespace ZCSSynchronizer
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the message loop for the hidden form; the process ends when this form closes.
            Application.Run(new ZCSSyncFrmMsgCenterZCAD2014());
        }
    }
}
#endregion
