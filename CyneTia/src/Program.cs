using System;
using System.Windows.Forms;

namespace CyneTia
{
    static class Program
    {
        /// <summary>
        /// The one argument names the setting file. Exit code 1 when the sync cannot start.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            RalbezoAgent agent = new RalbezoAgent();
            if (!agent.Start(args.Length > 0 ? args[0] : null))
            {
                agent.Exit();
                return 1;
            }
            agent.TrayIcon.Visible = true;
            Application.Run(agent);
            return 0;
        }
    }
}
