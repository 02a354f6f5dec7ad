/*
 * Packs a backup package. The profile registry and command alias are packed first. It then walks
 * the config, local config, fonts and color folders and compresses each file that was not already
 * packed and does not match an ignored extension. The packed paths are listed in a loose-files
 * element of DirectoryInfo. The static handledFiles gathers the keys returned by the two Build
 * overrides, and EndPacking uses it to skip those paths. Loose files are added before
 * base.EndPacking, which writes DirectoryInfo into the zip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;

using Microsoft.Win32;

using ZwBase.Diag;
using ZwWinBase.Data;
using ZwWinBase.Infrastructure.Reflection;
using ZwWinBase.FileSystem;
using WelroVex;
using WelroVex.Packers;

namespace ZwMigMgr
{
    internal class ZaldelixBackupPacker : ZaldeLixPacker
    {
        /// <summary>
        /// These static fields are shared by every instance; handledFiles is never cleared, so a
        /// second backup in the same process reuses earlier entries.
        /// </summary>
        protected static Dictionary<string, string> handledFiles = new Dictionary<string, string>();
        protected static List<string> fileList = new List<string>();
        /// <summary>
        /// These are matched with string.Contains against the whole file name, not only its ending,
        /// so "notes.cfg.bak" or "a.tmpx" is skipped as well.
        /// </summary>
        protected static readonly string[] sIgnoreFileExts = { ".tmp", ".err", ".cache", ".cfg", ".dhlp", ".mnr" };

        public ZaldelixBackupPacker(string zipFile, ZaldeLixMigrateContext ctx, ProgressService prService)
            : base(zipFile, ctx, prService)
        {
        }

        public override ZaldeLixVer Version
        {
            get { return WelroVexApp.GetMigApp().CurrentVersion; }
        }

        protected override Dictionary<string, string> BuildProfileRegistryDir()
        {
            // Returns the base result unchanged and copies its keys into the static handledFiles,
            // where an existing key keeps its first value. The local variable hides the static
            // field, hence the qualified name.
            Dictionary<string, string> handledFiles = base.BuildProfileRegistryDir();
            MergeDictionary(ZaldelixBackupPacker.handledFiles, handledFiles);

            return handledFiles;
        }

        protected override Dictionary<string, string> BuildCmdAliasDir()
        {
            Dictionary<string, string> handledFiles = base.BuildCmdAliasDir();
            MergeDictionary(ZaldelixBackupPacker.handledFiles, handledFiles);

            return handledFiles;
        }

        protected override void EndPacking()
        {
            // Loose files go in before base.EndPacking because the base serializes DirectoryInfo
            // there, and an element added after that would not reach the package.
            BackupFilePacking(handledFiles);

            base.EndPacking();
        }

        private void BackupFilePacking(Dictionary<string, string> handledFiles)
        {
            string cfgDir = this.MigrateContext.ZaldeLixConfigFilesRoot(
                this.MigrateContext.CurrentVersion, this.MigrateContext.CurrentLanguage, false);
            string localCfgDir = this.MigrateContext.ZaldeLixLocalConfigFilesRoot(
                this.MigrateContext.CurrentVersion, this.MigrateContext.CurrentLanguage, false);
            
            string installDir = this.MigrateContext.ZaldeLixProductInstallPath(
                this.MigrateContext.CurrentVersion, this.MigrateContext.CurrentLanguage, true);

            // Empty paths still go into the list; GetPathAllFiles skips null, empty and
            // non-existent folders.
            string fontsDir = string.Empty;
            string colorDir = string.Empty;
            if (!String.IsNullOrEmpty(installDir))
            {
                // The parts are joined without a separator, so an install path of C:\App\ gives
                // C:\App\fonts but C:\App would give C:\Appfonts.
                fontsDir = string.Concat(installDir, "fonts");
                colorDir = string.Concat(installDir, "Support\\color");
            }

            List<string> pathList = new List<string>();
            pathList.Add(cfgDir);
            pathList.Add(localCfgDir);
            pathList.Add(fontsDir);
            pathList.Add(colorDir);

            List<string> filePathes = new List<string>();
            try
            {
                // The list is static and GetPathAllFiles only appends to it, so without this clear
                // a second walk would return the earlier results again.
                fileList.Clear();
                filePathes = GetPathAllFiles(pathList, sIgnoreFileExts);

                if (filePathes == null)
                    return;
            }
            catch (Exception exception)
            {
                // If listing fails, this step ends without a loose-files element, and
                // base.EndPacking still runs afterwards.
                HandleSysException(exception);
                return;
            }

            List<string> actualHandledFiles = new List<string>();
            for (int i = 0; i < filePathes.Count; ++i)
            {
                string fileName = filePathes[i];
                if (fileName == null)
                    continue;

                ZwWinBase.FileSystem.Path.ValidateFilePath(fileName);
                // Skips paths already packed by the profile registry or command alias steps. The
                // key is lowercased to match how BuildCmdAliasDir stores it.
                if (handledFiles.ContainsKey(fileName.ToLower()))
                    continue;

                string localFileName = fileName;
                try
                {
                    // The zip entry name is the full source path, the same string later written to
                    // the loose-file list.
                    DirectBinaryFileZipCompresser fileCompresser = new DirectBinaryFileZipCompresser(ZipStream, localFileName);
                    fileCompresser.FileName = localFileName;
                    fileCompresser.EntryName = localFileName;
                    fileCompresser.Compress();
                }
                catch (Exception exception)
                {
                    // One failing file is reported and skipped so the rest are still packed; it is
                    // not listed in the XML.
                    HandleSysException(exception);
                    continue;
                }
                actualHandledFiles.Add(localFileName);
            }

            // This is called even when no file was packed, and then it adds an empty loose-files
            // element.
            BulidLooseFileXML(actualHandledFiles);
        }

        /// <summary>
        /// Walks each folder depth first: a folder's files are added before its subfolders are
        /// searched, each through a recursive call with a one-item list. The recursive return value
        /// is ignored because every level appends to the same static fileList, which is also what
        /// this method returns.
        /// </summary>
        protected List<string> GetPathAllFiles(List<string> searchPath, string[] ignoreFileExts)
        {
            foreach (string m in searchPath)
            {
                if (string.IsNullOrEmpty(m) || !Directory.Exists(m))
                    continue;

                System.IO.DirectoryInfo rootFolder = new System.IO.DirectoryInfo(m);
                FileInfo[] filesInTmp = rootFolder.GetFiles();
                System.IO.DirectoryInfo[] dirInTmp = rootFolder.GetDirectories();

                foreach (FileInfo fi in filesInTmp)
                {
                    bool excludeFlag = false;
                    foreach (string extName in ignoreFileExts)
                    {
                        if (fi.Name.Contains(extName))
                        {
                            excludeFlag = true;
                            break;
                        }
                    }
                    if (!excludeFlag)
                    {
                        fileList.Add(fi.FullName);
                    }
                }

                foreach (System.IO.DirectoryInfo di in dirInTmp)
                {
                    List<string> dirList = new List<string>();
                    dirList.Add(di.FullName);
                    GetPathAllFiles(dirList, ignoreFileExts);
                }
            }
            return fileList;
        }

        /// <summary>
        /// Adds one loose-files element under the DirectoryInfo root, marked DirectBin and
        /// LooseFile. Each packed path gets a child element whose entry name passes through
        /// PunctuatonToEntityRef.
        /// </summary>
        protected void BulidLooseFileXML(List<string> handledFiles)
        {
            Dictionary<string, string> metaInfo = new Dictionary<string, string>();
            metaInfo.Add(MigrateConstant.sMigrateMethodName, MigrateMethod.DirectBin.ToString());
            metaInfo.Add(MigrateConstant.sSourceDataTypeName, FileType.LooseFile.ToString());
            ZalraTia.Element dirElement = DirectoryInfo.AddElement(MigrateConstant.sLooseFilesTag,
                DirectoryInfo.GenerateReasonableId(), null, metaInfo, null, DirectoryInfo.Root);

            Dictionary<string, string> attMeta;
            foreach (string fileName in handledFiles)
            {
                attMeta = new Dictionary<string, string>();
                attMeta.Add(MigrateConstant.sEntryName, MigrateFileUtility.PunctuatonToEntityRef(fileName));

                DirectoryInfo.AddElement(MigrateConstant.sLooseFileTag,
                    DirectoryInfo.GenerateReasonableId(), null, attMeta, null, dirElement);
            }
        }
        /// <summary>
        /// Copies into first each key of second that first lacks, so on a duplicate key first's
        /// value wins. first is changed in place and returned, and a null second leaves it as is.
        /// </summary>
        protected Dictionary<string, string> MergeDictionary(Dictionary<string, string> first,
            Dictionary<string, string> second)
        {
            if (first == null)
                first = new Dictionary<string, string>();

            if (second == null)
                return first;

            foreach (string key in second.Keys)
            {
                if (!first.ContainsKey(key))
                    first.Add(key, second[key]);
            }

            return first;
        }      
    }
}
