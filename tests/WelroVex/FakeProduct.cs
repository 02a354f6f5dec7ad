using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using WelroVex;

namespace Tests.WelroVexTests
{
    // An installed product as WelroVex finds it: uninstall key (HKLM), profile and user-config
    // keys (HKCU), install folder with zaldelix.exe and the Support files. Removed on Dispose.
    public sealed class FakeProduct : IDisposable
    {
        public const string Guid2014 = "{9ACA2843-A001-1033-A101-71159ABDD80F}";   // 2014, en_US
        public const string Guid2012 = "{CD44D74A-F7F2-49B4-ACD8-FF377FE6B462}";   // 2012, en_US
        public static readonly string Uninstall = @"SOFTWARE\" + (Environment.Is64BitOperatingSystem ? @"Wow6432Node\" : "")
            + @"Microsoft\Windows\CurrentVersion\Uninstall\";
        public static string Root(string regVer) { return @"Software\EVNOTEC\ZALDELIX\" + regVer + @"\en-US"; }
        public static string Profile(string regVer) { return Root(regVer) + @"\Profiles\Default\Config"; }
        public static readonly string BinDir = Path.GetDirectoryName(typeof(ZaldeLixMigrateContext).Assembly.Location);
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "WelroVexTests");
        public string Package { get { return Path.Combine(Dir, "pkg.zip"); } }
        string m_roaming = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EVNOTEC");

        public FakeProduct(string guid = Guid2014, string regVer = "2014")
        {
            Directory.CreateDirectory(Path.Combine(Dir, "install"));
            File.WriteAllText(Path.Combine(Dir, "install", "zaldelix.exe"), "");
            string support = Path.Combine(m_roaming, "ZALDELIX", regVer, "en-US", "Support");
            Directory.CreateDirectory(support);
            File.WriteAllText(Path.Combine(support, "zaldelix.pgp"), "L, *LINE\r\n");
            File.WriteAllText(Path.Combine(support, "scale.dat"), "1:1");
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Uninstall + guid))
            {
                k.SetValue("InstallLocation", Path.Combine(Dir, "install"));
                k.SetValue("DisplayName", "ZALDELIX+ " + regVer);
                k.Flush();
            }
            SetValue(Root(regVer) + @"\Settings\UserConfig\Config", "SybleEnabled", 1);
            SetValue(Root(regVer) + @"\Settings\UserConfig\Config", "CustomSettingSyncEnabled", 1);
            SetValue(Root(regVer) + @"\Profiles", "", "Default");
            SetValue(Profile(regVer), "CursorSize", "5");
        }

        // Start-up as AppInitializeSilently does it. Its process check calls Process.GetProcesses,
        // which under mono throws when a process ends while the list is read (the start-up then
        // reports failure), so a failed start gets two more tries.
        public static bool Init(WelroVex.WelroVexApp app)
        {
            for (int i = 0; i < 3; i++)
                if (app.AppInitializeSilently())
                    return true;
            return false;
        }

        public static void SetValue(string key, string name, object value)
        {
            // flushed at once: mono writes a changed key to disk only later, and WelroVex runs as another process
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key))
            {
                k.SetValue(name, value);
                k.Flush();
            }
        }

        public static object GetValue(string key, string name)
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(key))
                return k == null ? null : k.GetValue(name);
        }

        // A silent run, tried again (at most three runs) until done() holds: its start-up can fail as Init says.
        public static void RunUntil(string args, Func<bool> done)
        {
            for (int i = 0; i < 3 && !done(); i++)
                Run(args);
        }

        // Runs bin/WelroVex.exe under the same mono; a window run is ended once done() holds.
        public static void Run(string args, Func<bool> done = null)
        {
            string mono = Process.GetCurrentProcess().MainModule.FileName;
            var psi = new ProcessStartInfo(mono, "\"" + Path.Combine(BinDir, "WelroVex.exe") + "\" " + args) { UseShellExecute = false };
            using (Process p = Process.Start(psi))
            {
                if (done == null)
                {
                    Xunit.Assert.True(p.WaitForExit(60000));
                    return;
                }
                var sw = Stopwatch.StartNew();
                while (!done() && sw.ElapsedMilliseconds < 60000)
                    Thread.Sleep(200);
                if (!p.HasExited)
                    p.Kill();
                p.WaitForExit();
            }
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(Uninstall + Guid2014, false);
            Registry.LocalMachine.DeleteSubKeyTree(Uninstall + Guid2012, false);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\EVNOTEC", false);
            if (Directory.Exists(m_roaming))
                Directory.Delete(m_roaming, true);
            if (Directory.Exists(Dir))
                Directory.Delete(Dir, true);
        }
    }
}
