/*
 * Holds the process-wide settings for a sync run and prepares the environment before the message
 * loop starts. A single lazily created instance carries the language, local sync root and product
 * set by argument parsing. From these it derives the helper executable path and the settings-pack
 * path on the sync root. IntializeApp checks those values, asks any window already titled like the
 * message center to close, and then registers the current command line for autostart; Run then
 * shows the message center form. ZCSSyncCommander reads the same instance to build the helper's
 * command line and to check whether the helper is running.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ZCSSynchronizer
{
    class ZCSSyncApp
    {
        /// <summary>
        /// Message code sent with SendMessage to a window found by title; the caller only checks
        /// that the reply is nonzero.
        /// </summary>
        public const int sMCExitProcess = 0x1000;
        public const int sMCResultReceived = 0x1001;

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(int hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern int FindWindow(String lpClassName, String lpWindowName);

        /// <summary>
        /// Protected so that instances come through Instance, which creates one on first access and
        /// returns that same one afterwards.
        /// </summary>
        protected ZCSSyncApp( )
        {
        }

        static ZCSSyncApp sInstance = null;
        public static ZCSSyncApp Instance
        {
            get 
            {
                if (null == sInstance)
                    sInstance = new ZCSSyncApp();

                return sInstance;
            }
        }

        string m_productName = "ZALDELIX";
        public static readonly string sMigratorName = "WelroVex";
        public static readonly string sMigratorFileName = sMigratorName + ".exe";

        public static string MyWindowName
        {
            get
            {
                return ZCSSyncFrmMsgCenterZCAD2014.WindowName;
            }
        }

        string m_migratorExePath;
        string m_languageDesc;
        string m_syncLocalRoot;
        string m_zcsFilePathOnCloud;

        protected void WriteAutoRun()
        {
            try
            {
                string strZCSpath = System.Windows.Forms.Application.ExecutablePath;
                if (string.IsNullOrEmpty(strZCSpath))
                    return;

                string zcsKey = strZCSpath.Substring((strZCSpath.LastIndexOf("\\") + 1));
                if (string.IsNullOrEmpty(zcsKey))
                    return;

                // The arguments are wrapped in one pair of quotes so that at the next start they
                // arrive as args[0], the single string AnalyseParameter expects, e.g.
                // C:\App\Sync.exe "/language en /path C:\Sync /product P".
                strZCSpath = strZCSpath + " \"/language " + LanguageDesc + " /path " + SyncLocalRootPath 
                             + " /product " + ProductName + "\"";
                
                // Opens the current user's Run key for writing, creating it when absent; Windows
                // launches that key's string values at logon.
                RegistryKey R_local = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (null == R_local)
                    R_local = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");

                if (null == R_local)
                    return;

                // The value is named after the executable's file name, and it is rewritten only
                // when the stored command line differs, compared ignoring case.
                object oldValue = R_local.GetValue(zcsKey);
                if (null != oldValue)
                {
                    string strValue = oldValue as string;
                    if (!string.IsNullOrEmpty(strValue) && strValue.Equals(strZCSpath, StringComparison.CurrentCultureIgnoreCase))
                    {
                        R_local.Close();
                        return;
                    }
                }
              
                R_local.SetValue(zcsKey, strZCSpath, RegistryValueKind.String);

                R_local.Close();
            }
            catch (Exception ) { }
        }

        protected bool StopRunningInstance()
        {
            // Finds a top-level window whose title equals the message center's window name; if
            // none is found, there is nothing to stop.
            int hWnd = FindWindow(null, MyWindowName);
            if (0 == hWnd)
                return true;

            // SendMessage waits until the receiving window has handled the message. Only a nonzero
            // reply counts as stopped; zero makes IntializeApp return false.
            IntPtr rlt = SendMessage(hWnd, sMCExitProcess, IntPtr.Zero, IntPtr.Zero);
            return IntPtr.Zero != rlt;
        }

        public bool IntializeApp( )
        {
            // The order matters: parameters and the helper executable are checked by throwing, a
            // still-running instance makes the call return false, and autostart is written only
            // after both pass.
            if (string.IsNullOrEmpty(LanguageDesc) || string.IsNullOrEmpty(SyncLocalRootPath) || string.IsNullOrEmpty(ProductName))
                throw new Exception("Wrong parameter - missing language, product name or sync local root path");

            if (string.IsNullOrEmpty(MigratorPath) || !File.Exists(MigratorPath))
                throw new Exception(string.Format("Cannot find {0}", sMigratorFileName));

            if (!StopRunningInstance())
                return false;

            WriteAutoRun();

            return true;
        }

        public void Run()
        {
            ZCSSyncFrmMsgCenterZCAD2014 cMC = new ZCSSyncFrmMsgCenterZCAD2014();
            Application.Run(cMC);
        }

        public void FinalizeApp( )
        {
        }

        /// <summary>
        /// Gives a path relative to the sync root, e.g.
        /// "\CustomSettings\ZALDELIX\2015\en\CSSyncPack.zcs".
        /// </summary>
        protected string GetZCSFileRefPath()
        {
            return "\\CustomSettings\\" + ProductName + "\\2015\\" + LanguageDesc + "\\CSSyncPack.zcs";
        }

        public string LanguageDesc
        {
            get
            {
                return m_languageDesc;
            }
            set
            {
                m_languageDesc = value;
            }
        }

        public string SyncLocalRootPath
        {
            get
            {
                return m_syncLocalRoot;
            }
            set
            {
                m_syncLocalRoot = value;
            }
        }

        public string ProductName
        {
            get
            {
                return m_productName;
            }
            set
            {
                m_productName = value;
            }
        }

        public string VersionDesc
        {
            get
            {
                // Fixed value passed to the helper as the /version argument.
                return "ZALDELIX_PLUS_2015";
            }
        }

        public string MigratorPath
        {
            get
            {
                if ( string.IsNullOrEmpty(m_migratorExePath))
                {
                    string exePath = Assembly.GetExecutingAssembly().Location;
                    if (string.IsNullOrEmpty(exePath))
                        throw new Exception(string.Format("Wrong parameter - missing {0} path", sMigratorFileName));
                    int pos = exePath.LastIndexOf('\\');
                    // No backslash (-1), or one at index 0 or 1, leaves no usable directory.
                    if ( pos <= 1 )
                        throw new InvalidOperationException(string.Format("Wrong parameter - missing {0} path", sMigratorFileName));

                    // Keeps everything up to and including the last backslash, so C:\App\Sync.exe
                    // (backslash at index 6) gives C:\App\ followed by sMigratorFileName.
                    string xPath = exePath.Substring(0, (pos + 1));
                    xPath += sMigratorFileName;


                    if ( !File.Exists(xPath) )
                        throw new InvalidOperationException(string.Format("Wrong parameter - missing {0} path", sMigratorFileName));

                    // The path is cached only after the file is found, so a failed lookup is
                    // retried on the next read.
                    m_migratorExePath = xPath;
                }

                return m_migratorExePath;
            }
        }

        public string ZCSFilePathOnCloud
        {
            get
            {
                // The path is computed once and cached, so changing the root, product or language
                // after the first read does not change the result. TrimEnd drops trailing
                // backslashes from the root, so C:\Sync\ joins as C:\Sync\CustomSettings\...
                if (null == m_zcsFilePathOnCloud)
                    m_zcsFilePathOnCloud = SyncLocalRootPath.TrimEnd('\\') + GetZCSFileRefPath();

                return m_zcsFilePathOnCloud;
            }
        }

        public bool IsMigratorRunning
        {
            get
            {
                Process[] pList = System.Diagnostics.Process.GetProcesses( );
                if (null == pList)
                    return false;

                foreach (Process p in pList)
                {
                    if( null == p )
                        continue;

                    // ProcessName has no extension, so it is matched against sMigratorName. The
                    // module path check then counts only a process started from this application's
                    // own directory.
                    if (!string.IsNullOrEmpty(p.ProcessName) && p.ProcessName.Equals(sMigratorName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        ProcessModule pmodule = p.MainModule;
                        if ( null != pmodule && !string.IsNullOrEmpty(pmodule.FileName) && pmodule.FileName.Equals(MigratorPath, StringComparison.CurrentCultureIgnoreCase) )
                            return true;
                    }
                }
                
                return false;
            }
        }
    }
}
