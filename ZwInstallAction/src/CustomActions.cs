/*
 * Runs the install and uninstall steps for a desktop product: firewall rules, a driver and a
 * printer installer, an uninstall entry, per-user data seeding and removal, and registry cleanup.
 * Entry methods such as ZwInstall, ZwUninstall, ZwInstallLP, ZwUninstallLP and ZwInitUserData call
 * the worker methods in a fixed order, and the steps log through ZwWriteLog. The workers read the
 * product string, year, language and install folder from instance fields, usually through the
 * shared Actions instance, so those properties must be set before any step runs. External tools
 * are started through ZwExecuteCmd, and only whether they started is logged. Seeding writes a list
 * file of copied targets that the removal path later reads back, so both paths must build its
 * location and name the same way.
 */
using System;
using System.Text;
using System.IO;
using System.Security.AccessControl;
using System.Windows.Forms;
using System.Management; //get win32 objects

namespace ZwInstallAction
{
    /// <summary>
    /// Holds every installer step as an instance method; the form in this program reads the shared
    /// instance through Actions rather than creating its own.
    /// </summary>
    public class CustomActions
    {
        /// <summary>
        /// This is the single shared instance. The ZALDELIX form reads ProductLanguage from it, so
        /// the language must be set here before that form is built.
        /// </summary>
        private static CustomActions m_Actions = new CustomActions();
        /// <summary>
        /// StartupPath has no trailing separator, so a backslash is added here; paths such as
        /// install folder plus "UserDataCache\" rely on this field ending in one.
        /// </summary>
        private string m_strInstallFolder = Application.StartupPath + @"\";
        private string m_strProductString = "ZALDELIX";
        private string m_strProductYearVersion = "2019";
        private string m_strProductLanguage = "en-US";
        private string m_strProductFullName = "ZALDELIX 2019";
        /// <summary>
        /// Each entry is a file name relative to the install folder; the add and remove firewall
        /// methods both walk this list and build one rule name per entry.
        /// </summary>
        private string[] m_strFirewallList = { 
            "ZALDELIX.exe", 
            "CrashReportManagement.exe",
            "ZwAuthHost.exe",
            "ZwUpdHost.exe"
                                             };
        /// <summary>
        /// Empty means no choice is stored yet; ZwRemoveUserDataEx treats "yes" or "no", in any
        /// case, as already decided and shows its dialog only otherwise.
        /// </summary>
        private string m_strKeepUserData = "";

        /// <summary>
        /// WinExec starts a program from a command line; the second argument is the show command,
        /// and ZwExecuteCmd passes 0, which is SW_HIDE.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "WinExec")]
        public static extern int WinExec(string exeName, int optType);

        public string ProductString
        {
            get
            {
                return m_strProductString;
            }
            set
            {
                m_strProductString = value;
            }
        }

        public string ProductYearVersion
        {
            get
            {
                return m_strProductYearVersion;
            }
            set
            {
                m_strProductYearVersion = value;
            }
        }

        public string ProductLanguage
        {
            get
            {
                return m_strProductLanguage;
            }
            set
            {
                m_strProductLanguage = value;
            }
        }

        public string ProductFullName
        {
            get
            {
                return m_strProductFullName;
            }
            set
            {
                // Null or empty values are ignored and the previous name stays;
                // ZwRegisterAddRemoveItemEx and the keep-data dialog title use this name.
                if (!String.IsNullOrEmpty(value))
                {
                    m_strProductFullName = value;
                }
            }
        }

        public string KeepUserData
        {
            get
            {
                return m_strKeepUserData;
            }
            set
            {
                m_strKeepUserData = value;
            }
        }

        /// <summary>
        /// Returns the object built by the static initializer; every call returns the same object,
        /// so properties set through it are seen by later steps and by the form.
        /// </summary>
        public static CustomActions Actions
        {
            get
            {
                return m_Actions;
            }
        }

        public void ZwExecuteCmd(string strCmd)
        {
            int sErrorCode = 0;
            sErrorCode = WinExec(strCmd, 0);
            // A value above 31 means the program was started; 31 or less is a WinExec error code.
            // The exit code of the started program is never read.
            if (sErrorCode > 31)
            {
                ZwWriteLog("Execute command success, cmd: " + strCmd);
            }
            else
            {
                ZwWriteLog("Execute command fail, cmd: " + strCmd + " WinExec return code: " + sErrorCode.ToString());
            }
        }

        /// <summary>
        /// Steps run in this order; a command that fails to start is only logged by ZwExecuteCmd,
        /// so the later steps still run.
        /// </summary>
        public void ZwInstall()
        {
            ZwAddFirewallEx();
            ZwInstallFNPDriverEx();
            ZwInstallEpsPrinterEx();
            PatchAction();
        }

        /// <summary>
        /// Only the firewall rules are undone here; user data and the product registry key are
        /// handled by ZwUninstallLP.
        /// </summary>
        public void ZwUninstall()
        {
            ZwRemoveFirewallEx();
        }

        public void ZwInstallLP()
        {
            ZwRegisterAddRemoveItemEx();
        }

        /// <summary>
        /// Removes user data first, asking the user if no choice is stored, and then deletes the
        /// product's key under HKLM.
        /// </summary>
        public void ZwUninstallLP()
        {
            ZwRemoveUserDataEx();
            ZwCleaningForUninstall();
        }

        public void ZwInitUserData()
        {
            // Passes the current field values, so ProductString, ProductYearVersion and
            // ProductLanguage must be set first; they decide both the target folders and the list
            // file name.
            ZwInitUserDataEx(this.m_strProductString, this.m_strProductYearVersion, this.m_strProductLanguage, this.m_strInstallFolder);
        }

        public void ZwWriteLog(string log)
        {
            // Each call opens, appends to and closes the log in the temp folder, so every entry is
            // on disk as soon as the call returns.
            DateTime utc = DateTime.Now;
            DateTime local = utc.ToLocalTime();
            // Fixed-width stamp: four-digit year, two digits from month to second, three-digit
            // milliseconds, then four spaces and the message.
            string time = string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}.{6:D3}", local.Year, local.Month, local.Day, local.Hour, local.Minute, local.Second, local.Millisecond);
            string userFolder = System.IO.Path.GetTempPath();
            FileStream fs = new FileStream((userFolder + "ZwInstaller.log"), FileMode.Append);
            // Encoding.Unicode writes UTF-16 little-endian, so the log must be read with that
            // encoding.
            StreamWriter sw = new StreamWriter(fs, Encoding.Unicode);

            // The line break is written before the entry rather than after it, so each entry
            // starts on its own line and the file ends without a trailing break.
            sw.WriteLine();
            time = time + "    " + log;
            sw.Write(time);

            sw.Flush();
            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// Rule names are "&lt;product&gt; &lt;year&gt;(&lt;exe&gt;)", for example "ZALDELIX
        /// 2019(ZALDELIX.exe)". ZwRemoveFirewallEx rebuilds the same names, so both methods must
        /// change together.
        /// </summary>
        public void ZwAddFirewallEx()
        {
            ZwWriteLog("Begin ZwAddFirewallEx");
            // The reported OS width picks the netsh syntax: advfirewall rules when IsWin64 is
            // true, the older "netsh firewall" allowed-program form otherwise.
            bool bIsWin64 = IsWin64();
            string strExeInstallFolder = m_strInstallFolder;
            string strExeFile = "";
            string strRule = this.m_strProductString + " " + this.m_strProductYearVersion;
            string strName = "";
            string strCmd = "";
            foreach (string str in m_strFirewallList)
            {
                strExeFile = str;
                strName = strRule + "(" + strExeFile + ")";

                if (true == bIsWin64)
                {
                    // Two inbound allow rules share one name, one for TCP and one for UDP, each
                    // bound to the program's full path in the install folder.
                    strCmd = "netsh advfirewall firewall add rule" + 
                            " name=\"" + strName + "\" dir=in program=\"" + strExeInstallFolder + strExeFile + "\" action=allow" +
                            " protocol=TCP";
                    ZwWriteLog("AddFirewall " + strName + " " + strExeInstallFolder + strExeFile);
                    ZwExecuteCmd(strCmd);
                    strCmd = "netsh advfirewall firewall add rule" + 
                            " name=\"" + strName + "\" dir=in program=\"" + strExeInstallFolder + strExeFile + "\" action=allow" +
                            " protocol=UDP";
                    ZwWriteLog("AddFirewall " + strName + " " + strExeInstallFolder + strExeFile);
                    ZwExecuteCmd(strCmd);
                }
                else
                {
                    // The older form takes one command per exe, with no direction or protocol
                    // arguments.
                    strCmd = "netsh firewall add allowedprogram name=\"" +
                            strName + "\" program=\"" + strExeInstallFolder + strExeFile + "\"";
                    ZwWriteLog("AddFirewall " + strName + " " + strExeInstallFolder + strExeFile);
                    ZwExecuteCmd(strCmd);
                }
            }

            ZwWriteLog("End ZwAddFirewallEx");
        }

        protected bool IsWin64()
        {
            // Asks WMI for Win32_Processor.AddressWidth on the local machine; with several
            // processor rows the last value read wins.
            bool bReturn = false;
            string str=String.Empty;
            try
            {
                ConnectionOptions op = new ConnectionOptions();
                ManagementScope scope = new ManagementScope(@"\\localhost", op);
                ObjectQuery query = new ObjectQuery("select AddressWidth from Win32_Processor");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                ManagementObjectCollection collection = searcher.Get();
                foreach (ManagementObject mo in collection)
                {
                    str = mo["AddressWidth"].ToString();
                }
            }
            catch (Exception)
            {
                str="";
            }
            

            // Only the text "32" gives false; any other width, no processor rows, or an exception
            // (which leaves str empty) gives true.
            if (String.Compare(str, "32", true) == 0)
            {
                bReturn = false;
            }
            else
            {
                bReturn = true;
            }
            return bReturn;
        }

        public void ZwRemoveFirewallEx()
        {
            ZwWriteLog("Begin ZwRemoveFirewallEx");
            bool bIsWin64 = IsWin64();
            string strExeInstallFolder = m_strInstallFolder;
            string strExeFile = "";
            string strRule = this.m_strProductString + " " + this.m_strProductYearVersion;
            string strName = "";
            string strCmd = "";

            foreach (string str in m_strFirewallList)
            {
                strExeFile = str;
                strName = strRule + "(" + strExeFile + ")";
                if (true == bIsWin64)
                {
                    // Deleting by name with dir=in matches both the TCP and the UDP rule that
                    // ZwAddFirewallEx created under that name.
                    strCmd = "netsh advfirewall firewall delete rule name=\"" +
                        strName + "\" dir=in";
                    ZwWriteLog("RemoveFirewall " + strName + " " + strExeInstallFolder + strExeFile);
                }
                else
                {
                    // The older command matches by program path, not by rule name, so the path
                    // must equal the one used when adding.
                    strCmd = "netsh firewall delete allowedprogram program=\"" + strExeInstallFolder + strExeFile + "\"";
                    ZwWriteLog("RemoveFirewall " + strName + " " + strExeInstallFolder + strExeFile);
                }
                ZwExecuteCmd(strCmd);
            }
            ZwWriteLog("End ZwRemoveFirewallEx");
        }

        /// <summary>
        /// Seeds per-user data from &lt;install&gt;\UserDataCache\. Every target path copied is
        /// recorded in a list file under &lt;Windows&gt;\Installer\MSI27CAD.tmp\, for example
        /// FILELIST.ZALDELIX.2019.EN-US.db. DoRemoveUserData later deletes exactly those files.
        /// </summary>
        public void ZwInitUserDataEx(
            string sProductString,
            string sProductYearVersion,
            string sProductLanguage,
            string sInstallFolder)
        {
            ZwWriteLog("Begin ZwInitUserDataEx");
            // Per-user targets: local and roaming AppData each get a fixed top folder, then
            // product, year and language folders, ending in a backslash so file and folder names
            // can be appended directly.
            string sLocalAppPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) +
                    "\\EVNOTEC\\" + sProductString + "\\" + sProductYearVersion + "\\" + sProductLanguage + "\\";
            string sAppPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) +
                    "\\EVNOTEC\\" + sProductString + "\\" + sProductYearVersion + "\\" + sProductLanguage + "\\";
            // Seed source: Support and Printstyle come from the cache root, while Template, the
            // language Support and Plotters come from the cache's language subfolder.
            string sAcpPath = sInstallFolder + "UserDataCache\\";

            // The parent of the System folder is the Windows folder; for example
            // C:\Windows\System32 gives C:\Windows\Installer\MSI27CAD.tmp\.
            string sRootPath = Directory.GetParent(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System)) + "\\Installer\\MSI27CAD.tmp\\";
            if (Directory.Exists(sRootPath) == false)
            {
                try
                {
                    // A failure here is ignored; CopyDirectory then cannot open the list file and
                    // copies without recording any targets.
                    Directory.CreateDirectory(sRootPath);
                }
                catch
                {
                    //do nothing
                }
            }
            
            string sZwFileListFilePathName = sRootPath + @"FILELIST." + sProductString.ToUpper() + "." + sProductYearVersion.ToUpper() + "." + sProductLanguage.ToUpper() + ".db";
            // The list is deleted first because CopyDirectory only appends to it; without this a
            // rerun would record every path a second time.
            DelOneFile(sZwFileListFilePathName);

            string src = sAcpPath + sProductLanguage + "\\Template\\";
            string tgt = sLocalAppPath + "Template\\";
            // Template goes to local AppData and is recorded with the %LocalAppData% token; the
            // later folders go to roaming AppData and use %AppData%.
            CopyDirectory(src, tgt, sZwFileListFilePathName, sLocalAppPath, "%LocalAppData%");

            src = sAcpPath + @"Support\";
            tgt = sAppPath + @"Support\";
            CopyDirectory(src, tgt, sZwFileListFilePathName, sAppPath, "%AppData%");

            src = sAcpPath + sProductLanguage + "\\Support\\";
            // Shared and language Support both go into the same target; copies never overwrite, so
            // for a file present in both, the shared copy from the previous call is kept.
            CopyDirectory(src, tgt, sZwFileListFilePathName, sAppPath, "%AppData%");

            src = sAcpPath + sProductLanguage + "\\Plotters\\";
            tgt = sAppPath + @"Plotters\";
            CopyDirectory(src, tgt, sZwFileListFilePathName, sAppPath, "%AppData%");

            src = sAcpPath + @"Printstyle\";
            tgt = sAppPath + @"Printstyle\";
            CopyDirectory(src, tgt, sZwFileListFilePathName, sAppPath, "%AppData%");

            // These two menu files are copied with overwrite, so the language versions replace
            // whatever the Support copies left; this call adds no line to the list file.
            CopyOneFile(
                sAcpPath + sProductLanguage + "\\Support\\ZALDELIX.CUIX",
                sAppPath + "Support\\ZALDELIX.CUIX", true);

            CopyOneFile(
                sAcpPath + sProductLanguage + "\\Support\\ZALDELIX.mnu",
                sAppPath + "Support\\ZALDELIX.mnu", true);

            // Removes the .menuc, .menur and .mns files for three menu names, both in the user
            // Support folder and in the cache's language Support folder; DoRemoveUserData deletes
            // the same set.
            DelOneFile(sAppPath + "Support\\ZALDELIX.menuc");
            DelOneFile(sAppPath + "Support\\ZALDELIX.menur");
            DelOneFile(sAppPath + "Support\\ZALDELIX.mns");

            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZALDELIX.menuc");
            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZALDELIX.menur");
            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZALDELIX.mns");

            DelOneFile(sAppPath + "Support\\ZWCADSTD.menuc");
            DelOneFile(sAppPath + "Support\\ZWCADSTD.menur");
            DelOneFile(sAppPath + "Support\\ZWCADSTD.mns");

            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZWCADSTD.menuc");
            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZWCADSTD.menur");
            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZWCADSTD.mns");

            DelOneFile(sAppPath + "Support\\ZWCADLT.menuc");
            DelOneFile(sAppPath + "Support\\ZWCADLT.menur");
            DelOneFile(sAppPath + "Support\\ZWCADLT.mns");

            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZWCADLT.menuc");
            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZWCADLT.menur");
            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZWCADLT.mns");

            ZwWriteLog("End ZwInitUserDataEx");
        }

        /// <summary>
        /// Copies files without overwrite and recurses into subfolders. Each target path is
        /// appended to the list with sRootPath replaced by sRootPattern. For example, a root of
        /// "...\Roaming\EVNOTEC\ZALDELIX\2019\en-US\" and the file "...\en-US\Support\a.lin" give
        /// "%AppData%Support\a.lin". Per-file failures are swallowed.
        /// </summary>
        public void CopyDirectory(string srcDir, string tgtDir, 
            string sZwFileListFilePathName, string sRootPath, string sRootPattern)
        {
            DirectoryInfo dirInfoFrom = new DirectoryInfo(srcDir);
            DirectoryInfo dirInfoTo = new DirectoryInfo(tgtDir);

            // A target inside the source would be walked again by the recursion below as a new
            // subfolder, so such a pair is refused; the test is a case-insensitive prefix match on
            // full paths.
            if (dirInfoTo.FullName.StartsWith(dirInfoFrom.FullName,
                StringComparison.CurrentCultureIgnoreCase) == true)
            {
                //cannot copy nested directory, just return
                return;
            }

            // A missing source is not an error; nothing is copied and no list line is written.
            if (dirInfoFrom.Exists == false)
            {
                return;
            }

            if (dirInfoTo.Exists == false)
            {
                // The target folder is created before any file check, so a source holding only
                // subfolders, or nothing at all, still yields a matching target folder.
                dirInfoTo.Create();
            }
            FileInfo[] fileInfoArray = dirInfoFrom.GetFiles();
            if (fileInfoArray.Length > 0)
            {
                FileStream fileWriter = null;
                StreamWriter swFileListRecord = null;
                try
                {
                    // The list file is opened once per folder in append mode and closed after that
                    // folder's files, before the recursion, so nested calls can open it again; if
                    // opening fails, files are still copied but not recorded.
                    fileWriter = new FileStream(sZwFileListFilePathName, FileMode.Append);
                    swFileListRecord = new StreamWriter(fileWriter);
                }
                catch
                { 
                }
                for (int fileIndex = 0; fileIndex < fileInfoArray.Length; fileIndex++)
                {
                    FileInfo srcFile = fileInfoArray[fileIndex];
                    try
                    {
                        // DirectoryInfo.FullName may or may not end with a separator, so one is
                        // added only when missing.
                        string tgtFileFullPathName = dirInfoTo.FullName;
                        if (tgtFileFullPathName.Substring(tgtFileFullPathName.Length - 1) != @"\")
                        {
                            tgtFileFullPathName += @"\";
                        }
                        tgtFileFullPathName += srcFile.Name;
                        if (swFileListRecord != null)
                        {
                            // The line is written before File.Copy, so a target that already
                            // exists, whose copy then throws and is skipped, is still recorded and
                            // later deleted by DoRemoveUserData.
                            swFileListRecord.WriteLine(tgtFileFullPathName.Replace(sRootPath, sRootPattern));
                        }
                        File.Copy(srcFile.FullName, tgtFileFullPathName, false);
                    }
                    catch
                    { 
                    }
                }
                if (swFileListRecord != null)
                {
                    swFileListRecord.Close();
                }
                if (fileWriter != null)
                {
                    fileWriter.Close();
                }
            }
            // Subfolders are handled after this folder's list stream is closed; each recursion
            // passes on the same list file, root and token.
            DirectoryInfo[] subSourceDirs = dirInfoFrom.GetDirectories();
            for (int dirIndex = 0; dirIndex < subSourceDirs.Length; dirIndex++)
            {
                CopyDirectory(subSourceDirs[dirIndex].FullName, dirInfoTo.FullName + @"\" + subSourceDirs[dirIndex].Name,
                    sZwFileListFilePathName, sRootPath, sRootPattern);
            }
        }

        public void ZwRemoveUserDataEx()
        {
            ZwWriteLog("Begin ZwRemoveUserDataEx");
            // Nothing is asked or removed when the product string, the language or the install
            // folder is empty.
            if ((this.m_strProductString.Length > 0) &&
                (this.m_strProductLanguage.Length > 0) &&
                (this.m_strInstallFolder.Length > 0))
            {
                // The dialog appears only while no choice is stored; a preset "yes" or "no", in
                // any case, skips it.
                if ((String.Compare(m_strKeepUserData, "no", true) != 0) && (String.Compare(m_strKeepUserData, "yes", true) != 0))
                {
                    string sTitle = "";
                    string sMsg = "";
                    string sYes = "";
                    string sNo = "";
                    // zh-cn and zh-tw get the Chinese resource texts; en-us and every other
                    // language use the English ones.
                    if (this.m_strProductLanguage.ToLower() == "zh-cn")
                    {
                        sTitle = Properties.ZwInstallActionRes.IDS_MSG_TITLE_CHS;
                        sMsg = Properties.ZwInstallActionRes.IDS_MSG_KEEPUSERDATA_CHS;
                        sYes = Properties.ZwInstallActionRes.IDS_MSG_BTN_YES_CHS;
                        sNo = Properties.ZwInstallActionRes.IDS_MSG_BTN_NO_CHS;
                    }
                    else if (this.m_strProductLanguage.ToLower() == "zh-tw")
                    {
                        sTitle = Properties.ZwInstallActionRes.IDS_MSG_TITLE_CHT;
                        sMsg = Properties.ZwInstallActionRes.IDS_MSG_KEEPUSERDATA_CHT;
                        sYes = Properties.ZwInstallActionRes.IDS_MSG_BTN_YES_CHT;
                        sNo = Properties.ZwInstallActionRes.IDS_MSG_BTN_NO_CHT;
                    }
                    else if (this.m_strProductLanguage.ToLower() == "en-us")
                    {
                        sTitle = Properties.ZwInstallActionRes.IDS_MSG_TITLE_ENU;
                        sMsg = Properties.ZwInstallActionRes.IDS_MSG_KEEPUSERDATA_ENU;
                        sYes = Properties.ZwInstallActionRes.IDS_MSG_BTN_YES_ENU;
                        sNo = Properties.ZwInstallActionRes.IDS_MSG_BTN_NO_ENU;
                    }
                    else
                    {
                        sTitle = Properties.ZwInstallActionRes.IDS_MSG_TITLE_ENU;
                        sMsg = Properties.ZwInstallActionRes.IDS_MSG_KEEPUSERDATA_ENU;
                        sYes = Properties.ZwInstallActionRes.IDS_MSG_BTN_YES_ENU;
                        sNo = Properties.ZwInstallActionRes.IDS_MSG_BTN_NO_ENU;
                    }
                    if (this.m_strProductFullName.Length >= 0)
                    {
                        sTitle = this.m_strProductFullName;
                    }
                    // KeepUserDataForm exposes labelMsg, btnYes and btnNo for the texts set here;
                    // ShowDialog blocks until the form closes.
                    KeepUserDataForm form = new KeepUserDataForm();
                    form.Text = sTitle;
                    form.labelMsg.Text = sMsg;
                    form.btnYes.Text = sYes;
                    form.btnNo.Text = sNo;
                    DialogResult dlgResult = form.ShowDialog();
                    // Only a No result stores "no"; Yes, closing the window or any other result
                    // leaves the stored value as it was.
                    if (DialogResult.No == dlgResult)
                    {
                        m_strKeepUserData = "no";
                    }
                }
                // Removal runs only when the stored value is "no" at this point, whether it was
                // preset or set by the dialog.
                if (String.Compare(m_strKeepUserData, "no") == 0)
                {
                    DoRemoveUserData(this.m_strProductString, this.m_strProductYearVersion, this.m_strProductLanguage, this.m_strInstallFolder);
                }
            }
            ZwWriteLog("End ZwRemoveUserDataEx");
        }

        public void DoRemoveUserData(string sProductString, string sProductYearVersion, string sProductLanguage, string sInstallFolder)
        {
            ZwWriteLog("Begin DoRemoveUserData");
            // These paths and the list file name are built exactly as in ZwInitUserDataEx, so the
            // same product, year and language find the list written there.
            string sLocalAppPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) +
                    "\\EVNOTEC\\" + sProductString + "\\" + sProductYearVersion + "\\" + sProductLanguage + "\\";
            string sAppPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) +
                    "\\EVNOTEC\\" + sProductString + "\\" + sProductYearVersion + "\\" + sProductLanguage + "\\";
            string sAcpPath = sInstallFolder + "UserDataCache\\";
            string sRootPath = Directory.GetParent(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System)) + "\\Installer\\MSI27CAD.tmp\\";

            string sZwFileListFilePathName = sRootPath + @"FILELIST." + sProductString.ToUpper() + "." + sProductYearVersion.ToUpper() + "." + sProductLanguage.ToUpper() + ".db";

            DelOneFile(sAppPath + "Support\\ZALDELIX.menuc");
            DelOneFile(sAppPath + "Support\\ZALDELIX.menur");
            DelOneFile(sAppPath + "Support\\ZALDELIX.mns");
            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZALDELIX.menuc");
            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZALDELIX.menur");
            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZALDELIX.mns");

            DelOneFile(sAppPath + "Support\\ZWCADSTD.menuc");
            DelOneFile(sAppPath + "Support\\ZWCADSTD.menur");
            DelOneFile(sAppPath + "Support\\ZWCADSTD.mns");
            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZWCADSTD.menuc");
            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZWCADSTD.menur");
            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZWCADSTD.mns");

            DelOneFile(sAppPath + "Support\\ZWCADLT.menuc");
            DelOneFile(sAppPath + "Support\\ZWCADLT.menur");
            DelOneFile(sAppPath + "Support\\ZWCADLT.mns");
            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZWCADLT.menuc");
            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZWCADLT.menur");
            DelOneFile(sAcpPath + sProductLanguage + "\\Support\\ZWCADLT.mns");

            // Recent and Support\Profiles are deleted with all their contents, whatever the list
            // file holds.
            DelOneDirectory(sAppPath + "Recent", true);
            DelOneDirectory(sAppPath + "Support\\Profiles", true);

            // Without a list file only the fixed deletions and the pruning below apply.
            if (File.Exists(sZwFileListFilePathName) == true)
            {
                FileStream inFile = new FileStream(sZwFileListFilePathName, FileMode.Open, FileAccess.Read);
                StreamReader reader = new StreamReader(inFile);
                while (reader.EndOfStream == false)
                {
                    String targetFullPathName = reader.ReadLine();
                    // Both tokens are expanded on each line; the expanded roots end in a
                    // backslash, matching how CopyDirectory replaced them.
                    targetFullPathName = targetFullPathName.Replace("%LocalAppData%", sLocalAppPath);
                    targetFullPathName = targetFullPathName.Replace("%AppData%", sAppPath);
                    DelOneFile(targetFullPathName);
                }
                reader.Close();
                inFile.Close();
            }
            try
            {
                // Every .lnk file anywhere below the roaming folder is deleted, listed or not; an
                // exception in this block skips the rest of it, including deletion of the list
                // file.
                string[] shortcutfiles = Directory.GetFiles(sAppPath, "*.lnk", System.IO.SearchOption.AllDirectories);
                foreach (string targetShortcutFileName in shortcutfiles)
                {
                    File.Delete(targetShortcutFileName);
                }
                DelOneFile(sAppPath + @"OPMPaletteSet.xml");
                DelOneFile(sAppPath + @"appload.dfs");
                DelOneFile(sAppPath + @"defpro.arg");
                // DeleteEmptyDir prunes empty folders bottom-up inside each language folder,
                // including the language folder itself when it ends up empty.
                DeleteEmptyDir(sLocalAppPath);
                DeleteEmptyDir(sAppPath);
                // Removing the last segment drops the language folder, for example
                // "...\EVNOTEC\ZALDELIX\2019\en-US\" becomes "...\EVNOTEC\ZALDELIX\2019". Empty
                // parents are pruned from there upward.
                string curPath = sAppPath.TrimEnd('\\');
                curPath = curPath.Substring(0, curPath.LastIndexOf("\\"));
                // The roaming walk treats a lone zwco.log as removable; the local walk uses the
                // default special name, which matches no file.
                CleanAppData(curPath, "zwco.log");
                curPath = sLocalAppPath.TrimEnd('\\');
                curPath = curPath.Substring(0, curPath.LastIndexOf("\\"));
                CleanAppData(curPath);
                // The list file is deleted last, so if any earlier step in this block throws, the
                // list file stays on disk.
                DelOneFile(sZwFileListFilePathName);
            }
            catch
            {
                //do nothing
            }
            ZwWriteLog("End DoRemoveUserData");
        }

        /// <summary>
        /// Walks from strPath up toward the AppData or local AppData root, deleting each folder
        /// that is empty or holds only strSpecialFile, and stops at the first folder with other
        /// content. The default contains characters not allowed in Windows file names, so with it
        /// only empty folders are removed.
        /// </summary>
        private static void CleanAppData(string strPath, string strSpecialFile = @"/:*?")
        {
            string curPath = strPath;
            string appData1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The roaming root is used when strPath contains it; otherwise the local root is
            // assumed.
            if(!curPath.Contains(appData1))
                appData1 = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            // A path that extends the root compares greater, so the walk ends on reaching the
            // root; for example ...\Roaming\A\B is tried, then ...\Roaming\A, and ...\Roaming ends
            // the loop.
            while (curPath.CompareTo(appData1) > 0)
            {
                try
                {
                    string[] files = Directory.GetFiles(curPath);
                    string[] directorys = Directory.GetDirectories(curPath);
                    // Stops at more than one file, any subfolder, or a single file that is not the
                    // special file.
                    if (files.Length > 1 || directorys.Length > 0 || (files.Length == 1 &&
                        !files[0].EndsWith(strSpecialFile, StringComparison.OrdinalIgnoreCase)))
                        break;
                    if (files.Length == 1 && files[0].EndsWith(strSpecialFile, StringComparison.OrdinalIgnoreCase))
                        File.Delete(files[0]);
                    // A non-recursive delete; an exception from any step here is swallowed and the
                    // walk still moves up one level.
                    Directory.Delete(curPath, false);
                }
                catch
                {
                    //do nothing
                }
                curPath = curPath.Substring(0, curPath.LastIndexOf("\\"));
            }
        }
        public void ZwCleaningForUninstall()
        {
            ZwWriteLog("Begin ZwCleaningForUninstall");
            // reg delete with /f removes the product, year and language key under HKLM\SOFTWARE,
            // with all its subkeys, without a prompt.
            string sCmd = "reg delete HKLM\\SOFTWARE\\EVNOTEC\\" + this.m_strProductString + "\\" + this.m_strProductYearVersion + "\\" + this.m_strProductLanguage + " /f";
            ZwExecuteCmd(sCmd);
            ZwWriteLog("End ZwCleaningForUninstall");
        }
        /// <summary>
        /// Mirrors the source tree onto tgtDir: each file name in the source is deleted from the
        /// matching target folder, subfolders are handled the same way, and tgtDir itself is then
        /// removed by a non-recursive delete.
        /// </summary>
        private void RemoveDirectory(string srcDir, string tgtDir)
        {
            ZwWriteLog("Begin RemoveDirectory");
            ZwWriteLog("  srcDir: " + srcDir);
            ZwWriteLog("  tgtDir: " + tgtDir);
            DirectoryInfo dirInfoFrom = new DirectoryInfo(srcDir);
            DirectoryInfo dirInfoTo = new DirectoryInfo(tgtDir);

            // Same nested-path guard as CopyDirectory; a missing source or target also ends the
            // call, after logging.
            if (dirInfoTo.FullName.StartsWith(dirInfoFrom.FullName,
                StringComparison.CurrentCultureIgnoreCase) == true)
            {
                //can not copy nested dir.
                ZwWriteLog("  nested dir.");
                return;
            }

            if (dirInfoFrom.Exists == false)
            {
                ZwWriteLog("  srcDir not found.");
                return;
            }

            if (dirInfoTo.Exists == false)
            {
                ZwWriteLog("  tgtDir not found.");
                return;
            }
            FileInfo[] fileInfoArray = dirInfoFrom.GetFiles();
            for (int fileIndex = 0; fileIndex < fileInfoArray.Length; fileIndex++)
            {
                string fileToBeRemoved = dirInfoTo.FullName;
                if (fileToBeRemoved.Substring(fileToBeRemoved.Length - 1) != @"\")
                {
                    fileToBeRemoved += @"\";
                }
                fileToBeRemoved += fileInfoArray[fileIndex].Name;
                if (File.Exists(fileToBeRemoved) == true)
                {
                    ZwWriteLog("  Found file: " + fileToBeRemoved);
                    try
                    {
                        File.Delete(fileToBeRemoved);
                        ZwWriteLog("  Delete file success");
                    }
                    catch
                    {
                        ZwWriteLog("  Delete file failure");
                    }
                }
                else
                {
                    ZwWriteLog("  File not found: " + fileToBeRemoved);
                }
            }
            DirectoryInfo[] subSourceDirs = dirInfoFrom.GetDirectories();
            for (int dirIndex = 0; dirIndex < subSourceDirs.Length; dirIndex++)
            {
                string subDirTobeRemoved = dirInfoTo.FullName;
                if (subDirTobeRemoved.Substring(subDirTobeRemoved.Length - 1) != @"\")
                {
                    subDirTobeRemoved += @"\";
                }
                subDirTobeRemoved += subSourceDirs[dirIndex].Name;
                RemoveDirectory(subSourceDirs[dirIndex].FullName, subDirTobeRemoved);
            }
            try
            {
                ZwWriteLog("  Delete directory: " + tgtDir);
                // Non-recursive, so this fails while anything not mirrored in the source is left
                // in tgtDir; the failure is only logged.
                Directory.Delete(tgtDir);
                ZwWriteLog("  Delete directory success");
            }
            catch
            { 
                ZwWriteLog("  Delete directory failure");
            }
            ZwWriteLog("End RemoveDirectory");
        }

        /// <summary>
        /// Post-order: children are pruned first, and path is deleted only when it has no files and
        /// no subfolders left. Any error while listing the folder returns and leaves it in place.
        /// </summary>
        public void DeleteEmptyDir(string path)
        {
            try
            {
                string[] dirs = Directory.GetDirectories(path);
                if (dirs.Length > 0)
                    for (int i = 0; i < dirs.Length; i++)
                        DeleteEmptyDir(dirs[i]);
            }
            catch
            {
                return;
            }
            try
            {
                string[] dirs = Directory.GetFiles(path);

                if (dirs.Length > 0)
                    return;
            }
            catch
            {
                return;
            }
            try
            {
                String[] dirs = Directory.GetDirectories(path);
                if (dirs.Length == 0)
                    Directory.Delete(path);
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// Copies only when the source exists; canoverride goes to File.Copy, so with false an
        /// existing target makes the copy throw, and the error is swallowed.
        /// </summary>
        public void CopyOneFile(string srcFileName, string tgtFileName, bool canoverride)
        {
            try
            {
                if (File.Exists(srcFileName) == true)
                {
                    File.Copy(srcFileName, tgtFileName, canoverride);
                }
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// Missing files are skipped and delete errors are swallowed, so callers can list paths
        /// that may not exist.
        /// </summary>
        public void DelOneFile(string filename)
        {
            try
            {
                if (File.Exists(filename) == true)
                {
                    File.Delete(filename);
                }
            }
            catch
            {
                //do nothing
            }
        }
        /// <summary>
        /// With recursive false, a non-empty folder throws and is left in place without any log
        /// entry.
        /// </summary>
        public void DelOneDirectory(string dirname, bool recursive)
        {
            try
            {
                if (Directory.Exists(dirname) == true)
                {
                    Directory.Delete(dirname, recursive);
                }
            }
            catch
            {
                //do nothing
            }
        }

        public void ZwInstallFNPDriverEx()
        {
            ZwWriteLog("Begin ZwInstallFNPDriverEx");
            string strFolder = m_strInstallFolder;
            // Adds a trailing backslash only when missing, before the exe name is appended.
            if ("\\" != strFolder.Substring(strFolder.Length - 1))
            {
                strFolder += "\\";
            }
            // The exe path is quoted so spaces in the install folder survive; the product string,
            // when set, follows /Install as a further argument.
            string strCmd = "\"" + strFolder + "ZwLmInstallDriver.exe\" /Install";
            if (this.m_strProductString.Length > 0)
            {
                strCmd = strCmd + " " + this.m_strProductString;
            }
            ZwExecuteCmd(strCmd);
            ZwWriteLog("End ZwInstallFNPDriverEx");
        }

        public void ZwInstallEpsPrinterEx()
        {
            ZwWriteLog("Begin ZwInstallEpsPrinterEx");
            string strFolder = m_strInstallFolder;
            if ("\\" != strFolder.Substring(strFolder.Length - 1))
            {
                strFolder += "\\";
            }
            // Runs the printer installer from the install folder with the single argument install.
            string strCmd = "\"" + strFolder + "ZwEpsInstaller.exe\" install";
            ZwExecuteCmd(strCmd);
            ZwWriteLog("End ZwInstallEpsPrinterEx");
        }

        /// <summary>
        /// Runs uninstall.exe /install &lt;language&gt; "&lt;full name&gt;", for example: /install
        /// en-US "ZALDELIX 2019". It does nothing if either value is empty.
        /// </summary>
        public void ZwRegisterAddRemoveItemEx()
        {
            ZwWriteLog("Begin ZwRegisterAddRemoveItemEx");
            if (this.m_strProductFullName.Length == 0 || this.m_strProductLanguage.Length == 0)
            {
                return;
            }
            string strFolder = m_strInstallFolder;
            if ("\\" != strFolder.Substring(strFolder.Length - 1))
            {
                strFolder += "\\";
            }
            // The full name is quoted so that its spaces reach uninstall.exe as one argument.
            string strCmd = "\"" + strFolder + "uninstall.exe\" /install " + this.m_strProductLanguage + " \"" + this.m_strProductFullName + "\"";
            ZwExecuteCmd(strCmd);
            ZwWriteLog("End ZwRegisterAddRemoveItemEx");
        }

        public void ZwImportRegFileEx()
        {
            ZwWriteLog("Begin ZwImportRegFileEx");
            string strFolder = "";
            string strFileList = "";
            if ((strFolder.Length > 0) && strFileList.Length > 0)
            {
                string parentFolder = strFolder;
                if ("\\" != parentFolder.Substring(parentFolder.Length - 1))
                {
                    parentFolder += "\\";
                }
                // strFileList is a comma-separated list of .reg file names relative to the folder;
                // each one is imported by its own command.
                string[] regFiles = strFileList.Split(',');
                foreach (string regFile in regFiles)
                {
                    ZwWriteLog("ImportRegFile " + parentFolder + regFile);
                    // REGEDIT /S imports the file without asking for confirmation.
                    string strCmd = "REGEDIT.EXE /S \"" + parentFolder + regFile + "\"";
                    ZwExecuteCmd(strCmd);
                }
            }
            ZwWriteLog("End ZwImportRegFileEx");
        }
        public void ZwAddDirectorySecurityEx()
        {
            ZwWriteLog("Begin ZwAddDirectorySecurityEx");
                        string DirectoryPath = ""; 
                        string Account = ""; 
                        string Rights = "";

            // Each letter in Rights adds one flag: R read, C change permissions, F full control, W
            // write; letters combine, and the match is case-sensitive.
            FileSystemRights DirectoryRights = 0;
            if (Rights.IndexOf("R") >= 0)
                DirectoryRights |= FileSystemRights.Read;
            if (Rights.IndexOf("C") >= 0)
                DirectoryRights |= FileSystemRights.ChangePermissions;
            if (Rights.IndexOf("F") >= 0)
                DirectoryRights |= FileSystemRights.FullControl;
            if (Rights.IndexOf("W") >= 0)
                DirectoryRights |= FileSystemRights.Write;

            try
            {
                bool bRet;
                DirectoryInfo di = new DirectoryInfo(DirectoryPath);
                DirectorySecurity ds = di.GetAccessControl();
                InheritanceFlags inherits = InheritanceFlags.None;
                // ContainerInherit with ObjectInherit makes the rule apply to subfolders and files
                // below the directory as well.
                inherits = InheritanceFlags.ContainerInherit |
                                InheritanceFlags.ObjectInherit;
                FileSystemAccessRule fsa = new FileSystemAccessRule(
                            Account, DirectoryRights,
                            inherits, PropagationFlags.None,
                            AccessControlType.Allow);

                // Add merges the rule into the existing ACL instead of replacing it; the change
                // takes effect only when SetAccessControl writes it back.
                ds.ModifyAccessRule(AccessControlModification.Add,
                            fsa, out bRet);
                di.SetAccessControl(ds);
            }
            catch (Exception ex)
            {
                ZwWriteLog("ZwAddDirectorySecurityEx exception: " + ex.Message);
            }
            ZwWriteLog("End ZwAddDirectorySecurityEx");
        }

        public void PatchAction()
        {
            ZwWriteLog("Begin PatchAction");

            try
            {
                // Deletes the ZPVB ProgID subtree under HKEY_CLASSES_ROOT when present, then
                // removes a value named "null" from four keys; a registry error is logged and
                // skips the remaining deletions.
                Microsoft.Win32.RegistryKey rootKy = Microsoft.Win32.Registry.ClassesRoot;
                if(rootKy.OpenSubKey("ZALDELIX.ZPVB.2019") != null)
                    rootKy.DeleteSubKeyTree("ZALDELIX.ZPVB.2019");
                DeleteReg(Microsoft.Win32.Registry.ClassesRoot, @".zpvb", "null");
                DeleteReg(Microsoft.Win32.Registry.ClassesRoot, "ZALDELIX.Application.2019", "null");
                DeleteReg(Microsoft.Win32.Registry.ClassesRoot, @"ZALDELIX.Application.2019\CLSID", "null");
                DeleteReg(Microsoft.Win32.Registry.ClassesRoot, @"ZALDELIX.ZcCmColor\CLSID", "null");
            }
            catch (Exception ex)
            {
                ZwWriteLog("PatchAction exception: " + ex.Message);
            }
            ZwWriteLog("End PatchAction");
        }
        
        //删除注册表信息（注册表顶级目录，strRegPath，strValue）  
        public void DeleteReg(Microsoft.Win32.RegistryKey regRoot, string strRegPath, string strValue = "null")
        {
            Microsoft.Win32.RegistryKey rk = regRoot;//定义注册表根目录  
            // An empty path leaves the root key untouched. The key is opened writable, a missing
            // key is skipped, and DeleteValue with false ignores a missing value.
            if (strRegPath.Length > 0)
            {
                rk = rk.OpenSubKey(strRegPath, true);
                if (rk != null)
                {
                    // strValue is a value name, so the default "null" is that literal text, not
                    // the key's default value.
                    rk.DeleteValue(strValue, false);
                    rk.Close();
                }
            }
        }
    }
}
