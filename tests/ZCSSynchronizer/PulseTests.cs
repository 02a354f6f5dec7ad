using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.ZCSSynchronizer
{
    // The hourly pulse as the message centre runs it: its timer handler asks WelroVex for a Compare,
    // and the result WelroVex posts back (message 0x1001, the code in lParam, -111 in wParam) picks
    // the next run. ZCSSyncApp keeps WelroVex's path once resolved; the test gives it /bin/true,
    // which takes any arguments and ends.
    public class PulseTests
    {
        static readonly Assembly Exe = Assembly.Load("ZCSSynchronizer");
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void ResultCodesPickTheNextRun()
        {
            Type appType = Exe.GetType("ZCSSynchronizer.ZCSSyncApp");
            object app = appType.GetProperty("Instance").GetValue(null);
            appType.GetField("m_migratorExePath", Any).SetValue(app, "/bin/true");
            appType.GetProperty("LanguageDesc").SetValue(app, "en_US");
            appType.GetProperty("SyncLocalRootPath").SetValue(app, "C:\\Sync");

            using (var mc = (Form)Activator.CreateInstance(Exe.GetType("ZCSSynchronizer.ZCSSyncFrmMsgCenterZCAD2014")))
            {
                Type t = mc.GetType();
                object commander = t.GetProperty("Commander", Any).GetValue(mc);
                var timer = (System.Windows.Forms.Timer)t.GetField("m_trigger", Any).GetValue(mc);
                Func<string> state = () => commander.GetType().GetProperty("State").GetValue(commander).ToString();
                // A result arrives once WelroVex has run and ended. Each start reads the process list,
                // which under mono throws while a process that ended is not yet reaped, so the stand-in
                // is given that time; should a pulse or a start still fail so (another process ended),
                // the centre goes back to idle and the pulse is tried again, a little later (ten times at most).
                Action<int> post = code =>
                {
                    Thread.Sleep(100);
                    t.GetMethod("WndProc", Any).Invoke(mc, new object[] { Message.Create(mc.Handle, 0x1001, (IntPtr)(-111), (IntPtr)code) });
                };
                Func<int, string> compare = code =>
                {
                    for (int i = 0; i < 10; i++)
                    {
                        if (i > 0)
                            Thread.Sleep(200);
                        t.GetMethod("OnTrigger", Any).Invoke(mc, new object[] { timer, EventArgs.Empty });
                        if (state() != "Comparing")
                            continue;
                        post(code);
                        if (state() != "Idle")
                            break;
                    }
                    return state();
                };

                Assert.Equal("Exporting", compare(7));     // local newer
                Assert.False(timer.Enabled);
                post(11);
                Assert.Equal("Idle", state());
                Assert.True(timer.Enabled);
                Assert.Equal("Importing", compare(8));     // cloud newer
                post(11);
                Assert.Equal("Idle", state());
                Assert.Equal("Exporting", compare(10));    // not sure: the local package wins
                post(11);
                Assert.Equal("Idle", state());
                Assert.Equal("Idle", compare(9));          // equal
                Assert.True(timer.Enabled);
            }
        }
    }
}
