using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZwInstallAction;

namespace Tests.ZwInstallAction
{
    public class UserDataTests
    {
        [Fact]
        public void CopyDirectoryKeepsExistingFilesAndListsEveryTarget()
        {
            // The trailing "/" lets the names below be appended directly. Both separators are used
            // on purpose.
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";
            Directory.CreateDirectory(root + "cache/sub");
            Directory.CreateDirectory(root + "user/Support");
            File.WriteAllText(root + "cache/a.lin", "new");
            File.WriteAllText(root + "cache/sub/b.pat", "b");
            File.WriteAllText(root + "user/Support/a.lin", "old");
            try
            {
                // The prefix root + "user/" in each listed path is replaced by "%AppData%", so
                // user/Support/a.lin is listed as starting with "%AppData%Support".
                new CustomActions().CopyDirectory(root + "cache\\", root + "user\\Support\\",
                    root + "FILELIST.db", root + "user/", "%AppData%");
                // A file already at the target is not overwritten, yet it is still listed.
                Assert.Equal("old", File.ReadAllText(root + "user/Support/a.lin"));
                Assert.Equal("b", File.ReadAllText(root + "user/Support/sub/b.pat"));
                string[] list = File.ReadAllLines(root + "FILELIST.db");
                Assert.Equal(2, list.Length);
                Assert.All(list, line => Assert.StartsWith("%AppData%Support", line));
                Assert.EndsWith("a.lin", list[0]);
                Assert.EndsWith("b.pat", list[1]);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        // The No button of the keep-user-data question leads to DoRemoveUserData, Yes keeps the data.
        // DoRemoveUserData first looks up the Windows system folder, which mono on Linux lacks
        // (empty path): reaching it shows here as an ArgumentException.
        [Fact]
        public void KeepUserDataAnswerDecidesRemoval()
        {
            Assert.Null(Record.Exception(() => Answer("btnYes")));
            Assert.Throws<ArgumentException>(() => Answer("btnNo"));
        }

        static void Answer(string button)
        {
            // The form is shown modally. Application.Idle fires inside its message loop, so the
            // open form can be found there and the button clicked.
            EventHandler click = (s, e) =>
            {
                KeepUserDataForm form = Application.OpenForms.OfType<KeepUserDataForm>().FirstOrDefault();
                if (form != null)
                    (button == "btnNo" ? form.btnNo : form.btnYes).PerformClick();
            };
            Application.Idle += click;
            try
            {
                new CustomActions().ZwRemoveUserDataEx();
            }
            finally
            {
                // The handler is removed so it cannot click forms opened by later tests.
                Application.Idle -= click;
            }
        }
    }
}
