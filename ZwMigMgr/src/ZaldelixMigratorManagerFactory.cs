/*
 * Creates the packer or distributor for a run: the packer class follows the app's current
 * operation, and each distributor gets a freshly emptied temporary folder.
 */
using System;
using System.IO;

using WelroVex;

namespace ZwMigMgr
{
    public class ZaldelixMigratorManagerFactory : IMigratorFactory
    {
        #region IMigratorFactory Members

        public IZwAppConfigPacker CreatePacker(string destination, 
            ZaldeLixMigrateContext ctx, int comprQuality, ProgressService prService)
        {
            // Export gets the plain packer and BackupFile gets the backup packer; any other
            // operation returns null.
            if (WelroVexApp.GetMigApp().Operation == AppOperation.Export)
            {
                ZaldeLixPacker packer = new ZaldeLixPacker(destination, ctx, prService);
                packer.CompressLevel = comprQuality;
                
                return packer;
            }
            else if (WelroVexApp.GetMigApp().Operation == AppOperation.BackupFile)
            {
                ZaldelixBackupPacker packer = new ZaldelixBackupPacker(destination, ctx, prService);
                packer.CompressLevel = comprQuality;

                return packer;
            }

            return null;
        }

        public IZwAppConfigDistributor CreateDistributor(string sourcePack, 
            ZaldeLixMigrateContext ctx, ProgressService prService)
        {
            string tmppath = Path.GetTempPath();
            // Converted to backslashes and stripped of them at both ends before the folder name is
            // added, so C:\Temp\ becomes C:\Temp\ZwMigTmpPath.
            tmppath = tmppath.Replace('/', '\\').Trim(new char[] { '\\' });
            tmppath += "\\ZwMigTmpPath";
            // A folder left from an earlier run is deleted with its contents.
            if (Directory.Exists(tmppath))
            {
                Directory.Delete(tmppath, true);
            }
            Directory.CreateDirectory(tmppath);

            return new ZaldeLixDistributor(sourcePack, tmppath, ctx, prService);
        }

        #endregion
    }
}
