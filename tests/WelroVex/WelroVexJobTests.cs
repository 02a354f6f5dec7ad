/*
 * Tests the WelroVex migration tool on a fake 2014 product that each test instance sets up and
 * that Dispose removes. Some tests work in-process: SilentApp configures the app, FakeProduct.Init
 * starts it, and MigrateContext answers path and product queries, or private members are reached
 * by reflection. Others start WelroVex.exe as a separate process and poll the package file or the
 * registry for the outcome. The export, import and compare tests follow one order: a silent export
 * writes the package first, CursorSize is then changed from 5 to 9, and the next step must restore
 * it or notice the change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;
using WelroVex;
using WelroVex.ManifestHandlers;
using Xunit;

namespace Tests.WelroVexTests
{
    public class WelroVexJobTests : IDisposable
    {
        /// <summary>
        /// xUnit creates the class once per test, so each test gets its own uninstall key, profile
        /// keys and install folder.
        /// </summary>
        readonly FakeProduct m_product = new FakeProduct();
        /// <summary>
        /// The arguments a silent run needs besides /operation and /filepath; they name the same
        /// version, language and product that SilentApp sets.
        /// </summary>
        const string Silent = "/version ZALDELIX_PLUS_2014 /language en_US /product ZALDELIX ";

        public void Dispose() { m_product.Dispose(); }

        static WelroVexApp SilentApp(AppOperation op, ZaldeLixVer ver = ZaldeLixVer.ZALDELIX_PLUS_2014)
        {
            // Configured as the Silent string configures a process run, so in-process tests and
            // process runs look at the same product.
            WelroVexApp app = WelroVexApp.GetMigApp();
            app.Operation = op;
            app.CurrentVersion = ver;
            app.CurrentLanguage = AppLanguage.en_US;
            app.CurrentProduct = "ZALDELIX";
            return app;
        }

        // zip entries of a package, read from its start as the import reads it (the time stamp trails)
        static List<string> Entries(string package)
        {
            var names = new List<string>();
            using (var zin = new ZipInputStream(File.OpenRead(package)))
                for (ZipEntry e = zin.GetNextEntry(); e != null; e = zin.GetNextEntry())
                    names.Add(e.Name);
            return names;
        }

        [Fact]
        public void ArgumentsComeInNameValuePairs()
        {
            // AnalyseParameter is private, so it is invoked by reflection with the command line
            // split on single spaces; a path with a space would break into two words.
            Type program = typeof(WelroVexApp).Assembly.GetType("WelroVex.Program");
            MethodInfo analyse = program.GetMethod("AnalyseParameter", BindingFlags.NonPublic | BindingFlags.Static);
            Func<string, WelroVexApp, bool> run = (line, a) => (bool)analyse.Invoke(null, new object[] { line.Split(' '), a });
            // Made through the non-public constructor, so this is a new instance apart from the
            // one GetMigApp returns.
            var app = (WelroVexApp)Activator.CreateInstance(typeof(WelroVexApp), true);

            Assert.True(run("/operation SilentExport /version ZALDELIX_PLUS_2014 /language zh-CN /feedback 42 /filepath C:\\p.zip", app));
            Assert.Equal(AppOperation.SilentExport, app.Operation);
            Assert.Equal(ZaldeLixVer.ZALDELIX_PLUS_2014, app.CurrentVersion);
            Assert.Equal(AppLanguage.zh_CN, app.CurrentLanguage);
            Assert.Equal(42, app.FeedbackHandle);
            // IsSilentMode follows from the SilentExport operation; no separate switch is passed.
            Assert.True(app.IsSilentMode);
            // Refused: a name with no value, an unknown language, an unknown operation, and a name
            // without its leading slash.
            Assert.False(run("/operation Export /version", app));
            Assert.False(run("/language unkown", app));
            Assert.False(run("/operation Backup", app));
            Assert.False(run("operation Export", app));
        }

        [Fact]
        public void StartUpNeedsTheInstalledProductAndTheSyncSwitches()
        {
            WelroVexApp app = SilentApp(AppOperation.SilentExport);
            Assert.True(FakeProduct.Init(app));
            ZaldeLixMigrateContext.BasicProductInfo bpi = app.MigrateContext.ZaldeLixProductInfo(ZaldeLixVer.ZALDELIX_PLUS_2014, AppLanguage.en_US);
            // The install path comes from the InstallLocation value that FakeProduct wrote under
            // the uninstall key.
            Assert.Equal(Path.Combine(m_product.Dir, "install"), bpi.installPath);

            FakeProduct.SetValue(FakeProduct.Root("2014") + @"\Settings\UserConfig\Config", "SybleEnabled", 0);
            // With SybleEnabled at 0, all three tries of Init fail; after it is set back to 1,
            // start-up fails again once the uninstall key is gone.
            Assert.False(FakeProduct.Init(app));
            FakeProduct.SetValue(FakeProduct.Root("2014") + @"\Settings\UserConfig\Config", "SybleEnabled", 1);
            // FakeProduct.Dispose deletes without throwing on a missing key, so its clean-up still
            // runs after this deletion.
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(FakeProduct.Uninstall + FakeProduct.Guid2014);
            Assert.False(FakeProduct.Init(app));
        }

        [Fact]
        public void VersionsOutsideTheSupportedRangeAreRefused()
        {
            WelroVexApp app = SilentApp(AppOperation.SilentExport);
            Assert.True(FakeProduct.Init(app));
            ZaldeLixMigrateContext ctx = app.MigrateContext;
            // 2012 gets a profile path even though only the 2014 product is installed; 2015 and
            // 2010 lie outside the range and throw.
            Assert.EndsWith(@"\2012\en-US\Profiles", ctx.ZaldeLixProductProfileRegistryEntry(ZaldeLixVer.ZALDELIX_PLUS_2012, AppLanguage.en_US));
            Assert.Throws<ZwBase.LogicalException>(() => ctx.ZaldeLixProductProfileRegistryEntry(ZaldeLixVer.ZALDELIX_PLUS_2015, AppLanguage.en_US));
            Assert.Throws<ZwBase.LogicalException>(() => ctx.ZaldeLixProductProfileRegistryEntry(ZaldeLixVer.ZALDELIX_2010, AppLanguage.en_US));
        }

        [Fact]
        public void SilentExportWritesAStampedPackageAndTheEvidence()
        {
            FakeProduct.RunUntil("/operation SilentExport /filepath " + m_product.Package + " " + Silent, () => File.Exists(m_product.Package));
            // Entries ending in .pgp or .dat are left out of the check; the rest must be exactly
            // the registry file, then DirInfo.xml, in that order.
            Assert.Equal(new[] { "Profiles/Registry.xml", "DirInfo.xml" }, Entries(m_product.Package).Where(e => !e.EndsWith(".pgp") && !e.EndsWith(".dat")));
            // The export also leaves zcsstatexml.evd in the 2014 en-US Support folder, which
            // Compare later reads as evidence.
            string evidence = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EVNOTEC", "ZALDELIX", "2014", "en-US", "Support", "zcsstatexml.evd");
            Assert.True(File.Exists(evidence));
        }

        [Fact]
        public void SilentImportWritesThePackageBackToTheRegistry()
        {
            FakeProduct.RunUntil("/operation SilentExport /filepath " + m_product.Package + " " + Silent, () => File.Exists(m_product.Package));
            FakeProduct.SetValue(FakeProduct.Profile("2014"), "CursorSize", "9");
            // The import is repeated until CursorSize is back to the exported 5.
            FakeProduct.RunUntil("/operation SilentImport /filepath " + m_product.Package + " " + Silent, () => "5".Equals(FakeProduct.GetValue(FakeProduct.Profile("2014"), "CursorSize")));
            Assert.Equal("5", FakeProduct.GetValue(FakeProduct.Profile("2014"), "CursorSize"));
        }

        [Fact]
        public void CompareTellsWhichSideChanged()
        {
            FakeProduct.RunUntil("/operation SilentExport /filepath " + m_product.Package + " " + Silent, () => File.Exists(m_product.Package));
            WelroVexApp app = SilentApp(AppOperation.Compare);
            Assert.True(FakeProduct.Init(app));
            ZaldeLixMigrateContext ctx = app.MigrateContext;
            string evidence = ctx.SupportPath(ZaldeLixVer.ZALDELIX_PLUS_2014, AppLanguage.en_US, true) + "zcsstatexml.evd";
            // Justice weighs the package-exists policy together with the local-evidence policy;
            // the evidence file comes from the export above.
            Func<string, eLCCResult> judge = package => new Justice(new List<ILCCPolicy> {
                new ZCSFileExistsPolicy(package),
                new LocalEvidencePolicy(evidence, package, ctx.ZaldeLixProductProfileRegistryEntry(ctx.CurrentVersion, ctx.CurrentLanguage), ctx.MigrationConfig) }).Adjudge();

            // A fresh export with an unchanged registry gives DrawGame; a missing package, or
            // CursorSize changed to 9 after the evidence was written, gives LocalWin.
            Assert.Equal(eLCCResult.DrawGame, judge(m_product.Package));
            Assert.Equal(eLCCResult.LocalWin, judge(m_product.Package + ".missing"));
            FakeProduct.SetValue(FakeProduct.Profile("2014"), "CursorSize", "9");
            Assert.Equal(eLCCResult.LocalWin, judge(m_product.Package));
        }

        [Fact]
        public void ExportWindowPacksIntoTheGivenFile()
        {
            // The window process is killed once the package exists and is over 500 bytes, or after
            // 60 seconds.
            FakeProduct.Run("/operation Export /filepath " + m_product.Package, () => File.Exists(m_product.Package) && new FileInfo(m_product.Package).Length > 500);
            using (var zf = new ZipFile(m_product.Package))
                Assert.NotNull(zf.GetEntry("DirInfo.xml"));
        }

        [Fact]
        public void ImportWindowDistributesTheGivenFile()
        {
            FakeProduct.RunUntil("/operation SilentExport /filepath " + m_product.Package + " " + Silent, () => File.Exists(m_product.Package));
            FakeProduct.SetValue(FakeProduct.Profile("2014"), "CursorSize", "9");
            // A window run, ended once the import has restored CursorSize to 5.
            FakeProduct.Run("/operation Import /filepath " + m_product.Package, () => "5".Equals(FakeProduct.GetValue(FakeProduct.Profile("2014"), "CursorSize")));
            Assert.Equal("5", FakeProduct.GetValue(FakeProduct.Profile("2014"), "CursorSize"));
        }

        [Fact]
        public void DecompresserCopiesTheNamedEntryOfAZipStream()
        {
            var zip = new MemoryStream();
            // IsStreamOwner false keeps the MemoryStream open when the zip writer is disposed, so
            // it can be rewound and read.
            using (var zout = new ZipOutputStream(zip) { IsStreamOwner = false })
                foreach (string name in new[] { "a.txt", "b.txt" })
                {
                    zout.PutNextEntry(new ZipEntry(name));
                    byte[] data = System.Text.Encoding.ASCII.GetBytes("data of " + name);
                    zout.Write(data, 0, data.Length);
                }
            zip.Position = 0;
            var target = new MemoryStream();
            // Only the entry named b.txt is copied into target; a.txt, which comes before it, is
            // skipped.
            new DirectBinaryZipDecompresser(new ZipInputStream(zip), "b.txt", target, 0).Decompress();
            Assert.Equal("data of b.txt", System.Text.Encoding.ASCII.GetString(target.ToArray()));
        }

        [Fact]
        public void MigrateCopiesTheOlderVersionsProfile()
        {
            // The 2012 product shares Dir and the EVNOTEC keys with m_product; this Dispose
            // removes them all, and the outer Dispose tolerates finding them gone.
            using (new FakeProduct(FakeProduct.Guid2012, "2012"))
            {
                // 7 differs from the 5 that both products start with, so the final check sees the
                // copied value.
                FakeProduct.SetValue(FakeProduct.Profile("2012"), "CursorSize", "7");
                WelroVexApp app = SilentApp(AppOperation.Migrate);
                app.FromVersion = ZaldeLixVer.ZALDELIX_PLUS_2012;   // as frmMigrate sets it from the chosen product
                Assert.True(FakeProduct.Init(app));
                ZaldeLixMigrateContext ctx = app.MigrateContext;
                Assert.Contains(ctx.ScanAllInstalledProduct(true), p => p.appVer == ZaldeLixVer.ZALDELIX_PLUS_2012);

                var progress = new ProgressService(0, 100, 1, null, null);
                var profiles = new ZALDELIXPlus2012ProfilesMigrateHandlers(progress);
                profiles.InitializeHandlers();
                var userConfig = new ZALDELIXPlus2012UserConfigMigrateHandlers(progress);
                userConfig.InitializeHandlers();
                // Both handler sets are initialised before the Migrator receives them.
                var migrator = new Migrator(ctx, profiles, userConfig, new ZALDELIXPlus2012AdditionalFilesMigrater(ZaldeLixVer.ZALDELIX_PLUS_2012, ctx, progress));
                migrator.Migrate();
                // Migrate runs on ThreadWorker, and the registry is read only after it finishes,
                // within 30 seconds.
                Assert.True(migrator.ThreadWorker.Wait(TimeSpan.FromSeconds(30)));
                Assert.Equal("7", FakeProduct.GetValue(FakeProduct.Profile("2014"), "CursorSize"));
            }
        }
    }
}
