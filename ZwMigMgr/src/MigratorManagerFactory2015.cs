/*
 * Works like the 2012 SP1 factory but builds the 2015 packer and distributor. The caller's
 * compression level is passed to the packer, and the same ZwMigTmpPath scratch folder is used.
 */
using System;
using System.IO;
using WelroVex;
using ZwMigMgr.Distributors;

namespace ZwMigMgr
{
    /// <summary>
    /// Factory for product Migrator     
    /// </summary>
    public class MigratorManagerFactory2015 : IMigratorFactory
    {
        public MigratorManagerFactory2015()
        { }

        /// <summary>
        /// All packed app data are organized into one package: a zip file
        /// </summary>
        public IZwAppConfigPacker CreatePacker(string destination, ZaldeLixMigrateContext ctx, int comprQuality, ProgressService prService)
        {
            ZaldeLixPlus2015Packer packer = new ZaldeLixPlus2015Packer(destination, ctx, prService);
            packer.CompressLevel = comprQuality;

            return packer;
        }

        public IZwAppConfigDistributor CreateDistributor(string sourcePack, ZaldeLixMigrateContext ctx, ProgressService prService)
        {
            // Trailing backslashes are trimmed before the suffix is added, so C:\Temp\ gives
            // C:\Temp\ZwMigTmpPath.
            string tmpDir = Path.GetTempPath().Replace('/', '\\').TrimEnd(new char[] { '\\' }) + "\\ZwMigTmpPath";
            if (Directory.Exists(tmpDir))
            {
                // The folder is emptied by deleting and recreating it, and a second call clears
                // files an earlier distributor still points at.
                Directory.Delete(tmpDir, true);
            }
            Directory.CreateDirectory(tmpDir);
            return new ZaldeLixPlus2015Distributor(sourcePack, tmpDir, ctx, prService);
        }
    }
}
