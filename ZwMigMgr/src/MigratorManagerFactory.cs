/*
 * Creates the packer and distributor for a package. The packer writes a 2012 SP1 same-version
 * package to the destination. The distributor unpacks a source package through a fresh scratch
 * folder under the system temp directory.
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
    public class MigratorManagerFactory : IMigratorFactory
    {
        public MigratorManagerFactory()
        { }

        /// <summary>
        /// All packed app data are organized into one package: a zip file
        /// </summary>
        public IZwAppConfigPacker CreatePacker(string destination, ZaldeLixMigrateContext ctx, int comprQuality, ProgressService prService)
        {
            ZwMigMgr.Packers.ZaldeLixPlus2012Sp1SameVersionPacker packer = new ZwMigMgr.Packers.ZaldeLixPlus2012Sp1SameVersionPacker(destination, ctx, prService);
            packer.CompressLevel = comprQuality;
            return packer;
        }

        public IZwAppConfigDistributor CreateDistributor(string sourcePack, ZaldeLixMigrateContext ctx, ProgressService prService)
        {
            // Forward slashes become backslashes and trailing backslashes are trimmed, so exactly
            // one separator is added: C:\Temp\ becomes C:\Temp\ZwMigTmpPath.
            string tmpDir = Path.GetTempPath().Replace('/', '\\').TrimEnd(new char[] { '\\' }) + "\\ZwMigTmpPath";
            if (Directory.Exists(tmpDir))
            {
                // The folder is deleted and recreated so each distributor starts empty, which
                // means a later call wipes the folder an earlier distributor was given.
                Directory.Delete(tmpDir, true);
            }
            Directory.CreateDirectory(tmpDir);
            return new ZaldeLixPlus2012Sp1Distributor(sourcePack, tmpDir, ctx, prService);
        }
    }
}
