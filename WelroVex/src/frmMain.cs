/*
 * Main window of the migrator. It lists the installed products, asks the user for pack file paths,
 * and receives progress and completion callbacks from work running on other threads. Both
 * callbacks first move themselves onto the UI thread with Invoke, then update the label and the
 * progress bar. The progress callback returns the Cancel button's flag, and that return is how a
 * cancel click stops a running procedure. The completion callback writes the collected log to
 * m_logPath, clears it and re-enables the buttons. The test region runs LicenseChecker and the
 * compress and decompress classes directly from button clicks.
 */
using System;
using System.Windows.Forms;

using System.Security.Cryptography;
using System.IO;

namespace WelroVex
{
    /// <summary>
    /// Provide pack up and distribute service.
    /// </summary>
    public partial class frmMain : Form
    {
        // note: 为支持菜单上的取消按钮,采用这种方式
        private string m_packPath;
        /// <summary>
        /// Set by the Cancel button on the UI thread and read by CancelPackingProcedureCallback,
        /// whose true return asks the running procedure to abort.
        /// </summary>
        private bool m_bCancel;
        private string m_logPath;
           

        public frmMain()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it needs cbAllProducts to exist.
            DisplayAllInstalledProduct();   // show all registered products
        }

        private LicenseChecker m_lc1 = new LicenseChecker();
        private LicenseChecker m_lc2 = new LicenseChecker();


        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_bCancel = true;
        }

        private string GetPackFileName()
        {
            SaveFileDialog sfd = new SaveFileDialog();

            sfd.FileName = "";
            sfd.OverwritePrompt = true;
            sfd.RestoreDirectory = true;
            sfd.Title = "WelroVex export";
            sfd.DefaultExt = ".zip";
            sfd.Filter = "ZIP files (.zip)|*.zip";

            if (DialogResult.OK == sfd.ShowDialog(this))
            {
                return sfd.FileName;
            }

            // A dismissed dialog yields null, so callers must check the result before using it as
            // a path.
            return null;
        }

        private string GetSourcePackFileName()
        {
            OpenFileDialog ofd = new OpenFileDialog();


            ofd.FileName = "";
            ofd.RestoreDirectory = true;
            ofd.Title = "WelroVex import";
            ofd.DefaultExt = ".zip";
            ofd.Filter = "ZIP files (.zip)|*.zip";
            ofd.Multiselect = false;


            if (DialogResult.OK == ofd.ShowDialog(this))
            {
                return ofd.FileName;
            }

            return null;
        }

        private void btnPackup_Click(object sender, EventArgs e)                    // pack up personal data
        {
        }

        private void btnDistribute_Click(object sender, EventArgs e)                // recover personal data
        {
        }

        public void MigrateDoneCallbacker(string msg, MigResult mResult)
        {
            if (labPackMsg.InvokeRequired)
            {
                // Invoke is synchronous, so the background caller waits until the UI update below
                // has run on the UI thread.
                labPackMsg.Invoke(new DelegateMigrateDone(MigrateDoneCallbacker), new object[] { msg, mResult });
                return;
            }

            if (!string.IsNullOrEmpty(msg))
            {
                labPackMsg.Text = msg;
            }

            // The result goes on a new line after the message, or after the label's previous text
            // when msg is empty.
            labPackMsg.Text += "\n";
            labPackMsg.Text += mResult;

            // Fills the bar no matter what percentage was last reported.
            prbPacking.Value = prbPacking.Maximum;

            // Flushed before the reset so the records reach the file before they are cleared.
            WelroVexApp.GetMigApp().MigrateContext.FlushLogFile(m_logPath);           // 把日志写入文件中
            WelroVexApp.GetMigApp().MigrateContext.ResetLogRecord();                  // 清空日志记录

            btnPackup.Enabled = true;
            btnDistribute.Enabled = true;
            btnCancel.Enabled = false;
        }

        public bool CancelPackingProcedureCallback(string msg, int precentage, bool bInterrupted)
        {
            if (labPackMsg.InvokeRequired)
            {
                labPackMsg.Invoke(
                    new DelegateCancelProcedure(CancelPackingProcedureCallback), new object[]{msg, precentage, bInterrupted}
                );
                // The return value of the UI-thread call is discarded; m_bCancel is read directly
                // instead.
                return m_bCancel;
            }

            if (!string.IsNullOrEmpty(msg))
            {
                labPackMsg.Text = msg;
            }
            // The value must lie within the bar's range, which keeps the default 0 to 100, or
            // ProgressBar throws ArgumentOutOfRangeException.
            prbPacking.Value = precentage;

            if (bInterrupted)
            {
                // An interrupted procedure deletes the partly written pack file at m_packPath.
                File.Delete(m_packPath);
            }

            return m_bCancel;
        }

        private void DisplayAllInstalledProduct()
        {
            // BeginUpdate and EndUpdate keep the combo box from repainting for each added item.
            cbAllProducts.BeginUpdate();
            cbAllProducts.Items.Clear();

            ZaldeLixMigrateContext.BasicProductInfo[] allInstalledPrd = WelroVexApp.GetMigApp().MigrateContext.InstalledProcucts;

            foreach (ZaldeLixMigrateContext.BasicProductInfo item in allInstalledPrd)
            {
                cbAllProducts.Items.Add(item);
            }

            // 高亮显示当前产品选项
            if (cbAllProducts.Items.Count > 0)
            {
                // Preselects the first product whenever at least one is listed.
                cbAllProducts.SelectedIndex = 0;
            }

            cbAllProducts.EndUpdate();
        }


        #region test code

        private void btnProcess_Click(object sender, EventArgs e)       // asynchronous
        {
            Stream stream = new MemoryStream(new byte[1024], 0, 1024, true, true);
            // Synchronous check with a two-second time span, writing its output into the 1024-byte
            // memory stream that is read back below.
            LicenseChecker.CheckResult cr = m_lc1.Check("0", new System.TimeSpan(0, 0, 0, 2), stream);
            lbIndicator.Text = cr + "\n";
            StreamReader sr = new StreamReader(stream);
            lbIndicator.Text += sr.ReadToEnd();

            m_lc1.AsynCheck("1", new LicenseChecker.AsynCheckOverHandler(AsynCheckOverHandler), new TimeSpan(0, 0, 0, 3));
        }

        private void btnProcess_Click2(object sender, EventArgs e)      // asynchronous
        {
            m_lc1.AsynCheck("2", new LicenseChecker.AsynCheckOverHandler(AsynCheckOverHandler), new TimeSpan(0, 0, 0, 3));
        }

        private delegate void RefrashIndicator(LicenseChecker.CheckResult result, TextReader output);
        private void AsynCheckOverHandler(LicenseChecker.CheckResult result, TextReader output)
        {
            if (lbIndicator.InvokeRequired)
            {
                // Same pattern as the migration callbacks: the handler calls itself again on the
                // UI thread and returns.
                lbIndicator.Invoke(new RefrashIndicator(AsynCheckOverHandler), new object[] {result, output});
                return;
            }

            lbIndicator.Text = result + "\n";

            if (output != null)
            {
                lbIndicator.Text += output.ReadToEnd();
            }
        }

        private void btnCompress_Click(object sender, EventArgs e)       // asynchronous
        {
            ZipDirectory colection = new ZipDirectory();
            colection.AddDirectory("E:\\Work\\Cloud\\ZALDELIX\\Projects\\Cloud\\CloudTravel\\XMLUnitTest\\test case", true);

            // The using block disposes the compressor even if Compress throws.
            using (ZwFileCompresser zfc = new ZwFileCompresser(colection.Directories, "E:\\Work\\Cloud\\ZALDELIX\\Projects\\Cloud\\CloudTravel\\XMLUnitTest\\Test.zip", 5))
            {
                lbIndicator.Text = zfc.Compress().ToString();
            }
        }

        private void btnDecompress_Click(object sender, EventArgs e)       // asynchronous
        {
            using(ZwFileDecompresser zf = new ZwFileDecompresser("E:\\Work\\Cloud\\ZALDELIX\\Projects\\Cloud\\CloudTravel\\XMLUnitTest\\Test.zip", "E:\\Work\\Cloud\\ZALDELIX\\Projects\\Cloud\\CloudTravel\\XMLUnitTest\\Extract"))
            {
                lbIndicator.Text = zf.Decompress().ToString();
            }
        }

        #endregion
    }
}
