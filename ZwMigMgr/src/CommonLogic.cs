/*
 * Turns a path that starts with a configuration-root placeholder into a real path, using the
 * configuration-files root that the migration context reports for a product version and language.
 * It also forwards directory creation and file copying straight to WelroVex.MigrateFileUtility.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;

namespace ZwMigMgr
{
    public static class CommonLogic
    {
        public static string ReplaceRoamalerRootFolder(WelroVex.ZaldeLixMigrateContext ctx, WelroVex.ZaldeLixVer ver, WelroVex.AppLanguage lan, string path)
        {
            if (ctx == null || string.IsNullOrEmpty(path))
                return path;

            string tempStr = "%roamablerootfolder%";
            // The placeholder is matched case-insensitively and only at index 0. For example,
            // "%RoamableRootFolder%\Menus" with root "C:\Cfg" loses its 20-character prefix and
            // becomes "C:\Cfg\Menus". A placeholder that appears anywhere else is left alone.
            if (path.IndexOf(tempStr, StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                string curRootPath = ctx.ZaldeLixConfigFilesRoot(ver, lan, false);
                // If the context reports no root, the path is returned unchanged, placeholder and
                // all.
                if (string.IsNullOrEmpty(curRootPath))
                    return path;

                path = path.Remove(0, tempStr.Length);
                path = curRootPath + path;
            }

            return path;
        }

        public static void CreateDirectory(string path)
        {
            WelroVex.MigrateFileUtility.CreateDirectory(path);
        }

        public static void CopyFile(string source, string dest, bool bOverwrite)
        {
            WelroVex.MigrateFileUtility.CopyFile(source, dest, bOverwrite);
        }
    }
}
