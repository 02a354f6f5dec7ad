using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Tests.WelroVexTests;
using WelroVex;
using Xunit;

namespace Tests.ZwMigMgrTests
{
    // ZwMigMgr.dll as WelroVex loads it: LoadMigMgr picks the factory by version.
    public class ZwMigMgrTests : IDisposable
    {
        /// <summary>
        /// Dispose removes what this fake product set up.
        /// </summary>
        readonly FakeProduct m_product = new FakeProduct(FakeProduct.Guid2012, "2012");

        public void Dispose() { m_product.Dispose(); }

        static WelroVexApp Loaded(ZaldeLixVer ver)
        {
            WelroVexApp app = WelroVexApp.GetMigApp();
            // Everything is set before LoadMigMgr, which picks the factory from CurrentVersion.
            app.Operation = AppOperation.SilentExport;
            app.CurrentVersion = ver;
            app.CurrentLanguage = AppLanguage.en_US;
            app.CurrentProduct = "ZALDELIX";
            app.LoadMigMgr();
            return app;
        }

        [Fact]
        public void EachVersionGetsItsFactory()
        {
            // 2013 SP2 gets the base factory, while 2014 SP1 and 2015 get their own.
            Assert.Equal("ZwMigMgr.MigratorManagerFactory", Loaded(ZaldeLixVer.ZALDELIX_PLUS_2013_SP2).Factory.GetType().FullName);
            Assert.Equal("ZwMigMgr.MigratorManagerFactory2014", Loaded(ZaldeLixVer.ZALDELIX_PLUS_2014_SP1).Factory.GetType().FullName);
            Assert.Equal("ZwMigMgr.MigratorManagerFactory2015", Loaded(ZaldeLixVer.ZALDELIX_PLUS_2015).Factory.GetType().FullName);
            // No factory exists for 2011 SP2, so loading is a configuration error.
            Assert.Throws<ApplicationConfigException>(() => Loaded(ZaldeLixVer.ZALDELIX_2011_SP2));
        }

        [Fact]
        public void SameVersionPackerAndDistributorRoundTrip()
        {
            WelroVexApp app = Loaded(ZaldeLixVer.ZALDELIX_PLUS_2012);
            Assert.True(FakeProduct.Init(app));
            app.MigrateContext.MigrationConfig = FileType.All;
            IZwAppConfigPacker packer = app.Factory.CreatePacker(m_product.Package, app.MigrateContext, 5, new ProgressService(0, 100, 1, null, null));
            packer.UseMultithread = false;
            Assert.Equal(MigResult.Succeed, packer.Packup());
            using (var zf = new ZipFile(m_product.Package))
                Assert.NotNull(zf.GetEntry("Profiles/Registry.xml"));

            // Changing CursorSize after packing proves that Distribute writes back the packed
            // value.
            FakeProduct.SetValue(FakeProduct.Profile("2012"), "CursorSize", "9");
            IZwAppConfigDistributor dist = app.Factory.CreateDistributor(m_product.Package, app.MigrateContext, new ProgressService(0, 100, 1, null, null));
            dist.UseMultithread = false;
            Assert.Equal(MigResult.Succeed, dist.Distribute());
            Assert.Equal("5", FakeProduct.GetValue(FakeProduct.Profile("2012"), "CursorSize"));
        }

        [Fact]
        public void PackageWithoutDirectoryInfoIsRefused()
        {
            WelroVexApp app = Loaded(ZaldeLixVer.ZALDELIX_PLUS_2012);
            Assert.True(FakeProduct.Init(app));
            // This package holds only a one-byte Registry.xml with no directory info, and
            // Distribute must throw for it.
            using (var zip = new ZipOutputStream(File.Create(m_product.Package)))
            {
                zip.PutNextEntry(new ZipEntry("Profiles/Registry.xml"));
                zip.Write(new byte[] { 1 }, 0, 1);
            }
            IZwAppConfigDistributor dist = app.Factory.CreateDistributor(m_product.Package, app.MigrateContext, new ProgressService(0, 100, 1, null, null));
            dist.UseMultithread = false;
            Assert.ThrowsAny<ZwBase.ZwException>(() => dist.Distribute());
        }
    }
}
