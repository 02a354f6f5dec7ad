/*
 * Static helpers that fill a packer's zip package and its directory-info document.
 * BuildDirectoryRoot adds the root element once, with parameters that record the source computer's
 * folder paths, the product install path and the Windows user name. The other two builders copy a
 * single file into packer.ZipStream through CompressFileDirectly and then add a matching item
 * under the parent they are given. Each file item uses the full source path as its zip entry name,
 * its element name and its entry parameter. Errors in those builders are caught and passed to the
 * packer's handlers rather than leaving the method directly.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Microsoft.Win32;

using ZwBase;
using WelroVex;
using WelroVex.Packers;
using ZwWinBase;
using ZalraTia;
using ZalraTiaWin;
using ICSPack = ICSharpCode.SharpZipLib.Zip;

namespace ZwMigMgr
{
    static class PackLogic
    {
        /// <summary>
        /// Compress a file with direct method
        /// </summary>
        /// <param name="zipStream">destination zip stream</param>
        /// <param name="entry">entry name of the file resku in package</param>
        /// <param name="fileName">source path of the file</param>
        /// <param name="bufSize">buffer size specified when read the file, 
        /// this parameter doesn't take effect currently</param>
        public static void
        CompressFileDirectly(ICSPack.ZipOutputStream zipStream, string entry, string fileName, int bufSize)
        {
            // The existence check turns a missing source into ZwSourceFileNotFoundException before
            // the compresser is even constructed, so callers catch this type rather than whatever
            // the compresser would raise.
            if (!File.Exists(fileName))
            {
                throw new ZwSourceFileNotFoundException(fileName);
            }

            // Entry name and source path are separate arguments, but every caller in this class
            // passes the same full path for both.
            DirectBinaryFileZipCompresser compresser =
                    new DirectBinaryFileZipCompresser(zipStream, entry, fileName, bufSize);

            compresser.Compress();
        }


        public static void BuildDirectoryRoot(ZwAppConfigZipFilePackerBase packer)
        {
            // Unlike the other builders, which return silently, a null packer here is reported by
            // throwing.
            if (packer == null)
            {
                throw new InvalidArgException("ZwMigMgr.PackLogic", "BuildDirectoryRoot", "packer");
            }

            // An existing root makes the call a no-op, so a repeated call cannot add a second root
            // element.
            if (packer.DirectoryInfo.Root != null)
            {
                return;
            }

            // Dictionary.Add throws on a duplicate key, so each MigrateConstant name used below
            // must be distinct.
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            /////////
            // version of the directory info file
            /////////
            parameters.Add(MigrateConstant.sDirInfoVerName, "0.1");

            /////////
            // which version 's info file dose the directory file contain
            /////////
            parameters.Add(MigrateConstant.sAppVerName, packer.Version.ToString());

            /////////
            // which language 's info file dose the directory file contain
            /////////
            parameters.Add(MigrateConstant.sAppLangName, packer.Language.ToString());

            ///////
            // migrate between
            ///////
            parameters.Add(MigrateConstant.sMigrateBetweenName,
                "SameVersion");

            // One scratch string is reused for every folder path; each value is added to the
            // dictionary before it is overwritten.
            string tmpStr;

            ///////
            // Specify roaming application data path on source computer
            ///////
            tmpStr = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData,
                Environment.SpecialFolderOption.None);
            // Each folder path is normalized the same way: forward slashes become backslashes and
            // trailing backslashes are removed, e.g. "C:/Users/a/AppData/Roaming/" becomes
            // "C:\Users\a\AppData\Roaming".
            tmpStr = tmpStr.Replace('/', '\\');
            tmpStr = tmpStr.TrimEnd(new char[] { '\\' });

            parameters.Add(MigrateConstant.sPackerRoamingName, tmpStr);

            ////////
            // Specify local application data path on source computer
            ////////
            tmpStr = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData,
                Environment.SpecialFolderOption.None);
            tmpStr = tmpStr.Replace('/', '\\');
            tmpStr = tmpStr.TrimEnd(new char[] { '\\' });

            parameters.Add(MigrateConstant.sPackerLocalName, tmpStr);

            ////////
            // Specify temporary path on source computer
            ////////
            tmpStr = Path.GetTempPath();
            // Path.GetTempPath returns a path ending in a separator, so the trim matters most
            // here: "C:\Temp\" is stored as "C:\Temp".
            tmpStr = tmpStr.Replace('/', '\\');
            tmpStr = tmpStr.TrimEnd('\\');

            parameters.Add(MigrateConstant.sPackerTempName, tmpStr);

            ////////
            // Specify desktop path on source computer
            ////////
            tmpStr = Environment.GetFolderPath(Environment.SpecialFolder.Desktop,
                Environment.SpecialFolderOption.None);
            tmpStr = tmpStr.Replace('/', '\\');
            tmpStr = tmpStr.TrimEnd(new char[] { '\\' });

            parameters.Add(MigrateConstant.sPackerDesktopName, tmpStr);

            ////////
            // Specify documents path on source computer
            ////////
            tmpStr = Environment.GetFolderPath(Environment.SpecialFolder.Personal,
                Environment.SpecialFolderOption.None);
            tmpStr = tmpStr.Replace('/', '\\');
            tmpStr = tmpStr.TrimEnd(new char[] { '\\' });

            parameters.Add(MigrateConstant.sPackerMyDocuments, tmpStr);

            ////////
            // Specify installation path of application on source computer
            ////////
            tmpStr = packer.MigrateContext.ZaldeLixProductInstallPath(packer.Version, packer.Language, false);
            // Packing stops if the install folder or zaldelix.exe is missing, because the index must
            // hold a valid install path.
            if (String.IsNullOrEmpty(tmpStr) || !Directory.Exists(tmpStr) ||
                !File.Exists(tmpStr + '\\' + "zaldelix.exe"))
            {
                // Product info is used only to name the product in the exception; without it the
                // literal "ZALDELIX+" is reported.
                ZaldeLixMigrateContext.BasicProductInfo info = packer.MigrateContext.ZaldeLixProductInfo(packer.Version, packer.Language);
                if (info == null)
                {
                    throw new MissingApplicationInstallPathException("ZALDELIX+");
                }
                else
                {
                    throw new MissingApplicationInstallPathException(info.displayName);
                }
            }
            // The install path is only slash-normalized, not trimmed, and the zaldelix.exe check
            // above ran on the path before this normalization.
            tmpStr = tmpStr.Replace('/', '\\');

            parameters.Add(MigrateConstant.sPackerZaldeLixInstallPath, tmpStr);

            ////////
            // Specify user name on source computer
            ////////
            parameters.Add(MigrateConstant.sPackerUserName, packer.MigrateContext.CurrentWindowUserName);

            // A null parent places this element at the top of the document, and
            // GenerateReasonableId supplies its id.
            packer.DirectoryInfo.AddElement(
                MigrateConstant.sDirInfoTag,
                packer.DirectoryInfo.GenerateReasonableId(),
                MigrateConstant.sDirInfoRootName,
                parameters,
                null,
                null);

            return;
        }

        /// <summary>
        /// Build a dir item that's about the profile storage file
        /// </summary>
        /// <param name="parent">parent element see function description</param>
        /// <remarks>
        /// if the function couldn't find profile storage path that's specified in registry,
        /// no element will be added
        /// </remarks>
        public static void BuildSettingProfileStorageDir(ZwAppConfigZipFilePackerBase packer, Element parent)
        {
            // A null packer or parent is ignored silently, and nothing is added.
            if (packer == null || parent == null)
            {
                return;
            }

            // The key is the product's per-user settings entry with "\\Config" appended.
            string ProfileStorageRegPath =
                    packer.MigrateContext.ZaldeLixProductSettingUserConfigRegistryEntry(packer.Version, packer.Language) + "\\Config";

            RegistryKey key = null;

            try
            {
                // The key is opened read-only and is not created if absent; a null result is
                // logged with the current-user hive name as its prefix, and the method returns.
                key = SystemRegistry.OpenRegistry(
                    ProfileStorageRegPath,
                    /*bReadonly*/true,
                    /*bCreate*/false);

                if (key == null)
                {
                    packer.MigrateContext.LogMedia.RecordWarning(String.Format(
                        "unable to access registry key: \"{0}\"",
                        Registry.CurrentUser.Name + "\\" + ProfileStorageRegPath));

                    return;
                }

                // RegistryKey.GetValue returns null when the value is absent, which leads to the
                // second warning.
                Object profileStoragePath = key.GetValue("ProfileStorage");

                if (profileStoragePath == null)
                {
                    packer.MigrateContext.LogMedia.RecordWarning(String.Format(
                        "unable to access registry key: \"{0}\"",
                        Registry.CurrentUser.Name + "\\" + ProfileStorageRegPath + "\\ProfileStorage"));

                    return;
                }

                // The "as" cast yields null for a value that is not a string, such as a DWORD, so
                // that case falls into the empty check below.
                string profileStorage = profileStoragePath as string;

                if (String.IsNullOrEmpty(profileStorage))
                {
                    packer.MigrateContext.LogMedia.RecordWarning(String.Format(
                        "profile storage was not specified"));

                    return;
                }

                // The registry value serves as both entry name and source path; if the file is
                // missing, the exception is caught below and no directory item is added.
                CompressFileDirectly(
                    packer.ZipStream,
                    profileStorage,
                    profileStorage,
                    0);

                // The item is built only after compression succeeds, so a listed entry always has
                // a file in the zip.
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add(MigrateConstant.sMigrateMethodName, MigrateMethod.Cover.ToString());
                parameters.Add(MigrateConstant.sSourceDataTypeName, FileType.ProfileStorage.ToString());
                parameters.Add(MigrateConstant.sEntryName, profileStorage);
                packer.DirectoryInfo.AddElement(
                    MigrateConstant.sDirItemTag,
                    packer.DirectoryInfo.GenerateReasonableId(),
                    profileStorage,
                    parameters,
                    null,
                    parent);
            }
            catch (ZwException ex)
            {
                // The ZwException catch must stay ahead of the general one so that framework
                // errors reach HandleZwException.
                packer.HandleZwException(ex);
            }
            catch (Exception ex)
            {
                packer.HandleSysException(ex);
            }
        }

        /// <summary>
        /// Build a dir item that's about scale.dat
        /// </summary>
        /// <param name="parent">parent element see function description</param>
        public static void BuildScaleDefDir(ZwAppConfigZipFilePackerBase packer, Element parent)
        {
            // A null packer or parent returns without compressing anything or adding any element.
            if (packer == null || parent == null)
            {
                return;
            }

            try
            {
                // scale.dat is looked up directly in the product's support folder by appending
                // "\\scale.dat".
                string realPath = packer.MigrateContext.SupportPath(packer.Version, packer.Language, false);
                string scaleDef = realPath + "\\scale.dat";

                // A missing scale.dat throws, and the catch below handles it, so no directory item
                // is added.
                CompressFileDirectly(
                                    packer.ZipStream,
                                    scaleDef,
                                    scaleDef,
                                    0);

                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add(MigrateConstant.sMigrateMethodName, MigrateMethod.Cover.ToString());
                parameters.Add(MigrateConstant.sSourceDataTypeName, FileType.ScaleDef.ToString());
                parameters.Add(MigrateConstant.sEntryName, scaleDef);
                packer.DirectoryInfo.AddElement(
                    MigrateConstant.sDirItemTag,
                    packer.DirectoryInfo.GenerateReasonableId(),
                    scaleDef,
                    parameters,
                    null,
                    parent);
            }
            catch (Exception e)
            {
                // Every exception here, ZwException included, goes to HandleSysException, unlike
                // the profile storage builder, which separates the two.
                packer.HandleSysException(e);
            }
        }

    }
}
