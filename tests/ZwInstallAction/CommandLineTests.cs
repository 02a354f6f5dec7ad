using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;
using ZwInstallAction;

namespace Tests.ZwInstallAction
{
    public class CommandLineTests
    {
        [Fact]
        public void LongAndShortOptionsGiveTheArgumentAfterThem()
        {
            // Options match ignoring case, and Next is the argument that follows the option.
            CommandLineArgumentParser commands = CommandLineArgumentParser.Parse(
                new[] { "/inituserdata", "/product", "ZALDELIX", "/Y", "2024", "/l", "en" });
            Assert.True(commands.Has("/product"));
            // Matching is on the whole option, so "/p" does not match "/product".
            Assert.False(commands.Has("/p"));
            Assert.Equal("ZALDELIX", (string)commands.Get("/product").Next);
            Assert.Equal("2024", (string)commands.Get("/y").Next);
            Assert.Equal("en", (string)commands.Get("/L").Next);
        }

        [Fact]
        public void OptionWithoutValueHasNoNextAndCannotBeRead()
        {
            CommandLineArgumentParser commands = CommandLineArgumentParser.Parse(new[] { "/inituserdata", "/p" });
            Assert.Null(commands.Get("/p").Next);
            // Next is null here, and converting it to string throws instead of giving null.
            Assert.Throws<NullReferenceException>(() => (string)commands.Get("/p").Next);
        }

        // /uninstalllp ends with ZwCleaningForUninstall, whose command goes through WinExec (stubs/winexec).
        [Fact]
        public void UninstallCommandReachesRegOrIsLoggedAsFailed()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string path = Environment.GetEnvironmentVariable("PATH");
            string lang = Path.GetRandomFileName();
            var actions = new CustomActions { ProductString = "ZALDELIX", ProductYearVersion = "2024", ProductLanguage = "en" };
            Directory.CreateDirectory(dir);
            // The fake reg writes its arguments one per line to a .tmp file, then renames it. The
            // test therefore never reads a half-written reg.args.
            File.WriteAllText(dir + "/reg", "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.tmp\" && mv \"$0.tmp\" \"$0.args\"\n");
            Process.Start("chmod", "+x " + dir + "/reg").WaitForExit();
            try
            {
                Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
                actions.ZwCleaningForUninstall();
                // The command may finish after the call returns, so this polls up to 100 × 50 ms =
                // 5 s.
                for (int i = 0; i < 100 && !File.Exists(dir + "/reg.args"); i++)
                    Thread.Sleep(50);
                Assert.Equal(new[] { "delete", @"HKLM\SOFTWARE\EVNOTEC\ZALDELIX\2024\en", "/f" }, File.ReadAllLines(dir + "/reg.args"));

                // Pointing PATH at a missing folder means reg cannot be found, and WinExec returns
                // 2.
                Environment.SetEnvironmentVariable("PATH", dir + "/none");
                // A random language makes the expected line unique, because the log keeps lines
                // from earlier runs.
                actions.ProductLanguage = lang;
                actions.ZwCleaningForUninstall();
                Assert.Contains(@"Execute command fail, cmd: reg delete HKLM\SOFTWARE\EVNOTEC\ZALDELIX\2024\" + lang + " /f WinExec return code: 2",
                    File.ReadAllText(Path.GetTempPath() + "ZwInstaller.log", Encoding.Unicode));
            }
            finally
            {
                // PATH is process-wide, so it is restored even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }
    }
}
