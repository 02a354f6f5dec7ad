/*
 * Unpacks a ZaldeLix Plus 2012 SP1 migration zip and applies its contents on this machine.
 * BeginConfig extracts the package into TempPath and reads the directory-info XML, which must name
 * the same product version and language. It then stores the packer machine's user folders and
 * install path, and builds ReplaceRecord, which maps those packer paths to this machine's paths.
 * The Config*Dir overrides copy profiles, command-alias, profile-storage and scale files,
 * rewriting packer paths through that shared ReplaceRecord. EndConfig adjusts a startup-load
 * registry value and deletes the extracted files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WelroVex;
using ZwBase;
using Microsoft.Win32;
using ZwWinBase;
using ICSharpCode.SharpZipLib.Zip;
using ZalraTia;
using ZalraTiaWin;
using ZwMigMgr;
using Encoding = System.Text.Encoding;
using Distributor = WelroVex.Distributor;

namespace ZwMigMgr.Distributors
{
	public class ZaldeLixPlus2012Sp1Distributor : Distributor.ZwAppConfigZipFileDistributorBase
	{
        /// <summary>
        /// Every encoding the runtime reports, filled on the first call to GetEncodingFromDirInfo
        /// and reused by later lookups.
        /// </summary>
        private Encoding[] m_allEncodings;

        /// <summary>
        /// The order matters. Decompress must put the files in TempPath before GetDirectoryInfo
        /// reads the XML from there, and BuildReplacePair needs the Original* values that
        /// GetDirectoryInfo sets.
        /// </summary>
        protected override void BeginConfig()
        {
            if (ProcedureInfoCallback != null)
                ProcedureInfoCallback("extracting the package...", 2, false);

            Decompress();

            if (ProcedureInfoCallback != null)
                ProcedureInfoCallback("reading the directories information...", 8, false);

            m_dirInfo = GetDirectoryInfo();

            if (ProcedureInfoCallback != null)
                ProcedureInfoCallback("analysing user pathes...", 15, false);

            BuildReplacePair();
        }

        /// <summary>
        /// Deserializes the directory-info XML from TempPath and checks the root attributes one at
        /// a time, throwing on the first failure. On success, seven packer-side values (roaming,
        /// local, temp, desktop, documents, user name and install path) are stored in the Original*
        /// properties, and the document is returned.
        /// </summary>
        protected override ZalraTia.Document GetDirectoryInfo()
        {
            ZalraTia.Document doc = new ZalraTia.Document(new ZalraTiaWin.ValidatorFactory());
            using (ZalraTiaWin.XMLFileDeserializer deserializer = new ZalraTiaWin.XMLFileDeserializer(TempPath + MigrateConstant.sDirectoryInfoXMLEntry))
            {
                doc.Deserialize(deserializer);
            }

            Element root = doc.Root;
            if (root == null || root.Attributs == null)
                throw new Distributor.InvalidInputPackException("unrecognized data");

            if(!root.Attributs.ContainsKey(MigrateConstant.sDirInfoVerName))
                throw new Distributor.DirectoryInfoVersionException();

            string verStr = root.Attributs[MigrateConstant.sDirInfoVerName];
            // Only directory-info format "0.1" is accepted. An empty or different value raises
            // DirectoryInfoVersionException.
            if (string.IsNullOrEmpty(verStr) || verStr != "0.1")
                throw new Distributor.DirectoryInfoVersionException();

            if(!root.Attributs.ContainsKey(MigrateConstant.sMigrateBetweenName))
                throw new Distributor.InvalidInputPackException(
                    string.Format("this package is not for \"{0} {1}\"", 
                    MigrateVersioning.sVersionDispNames[(int)Version], Language.ToString()));

            string betweenStr = root.Attributs[MigrateConstant.sMigrateBetweenName];
            // Only packages marked "SameVersion" are accepted, so this distributor never migrates
            // between product versions.
            if (string.IsNullOrEmpty(betweenStr) || betweenStr != "SameVersion")
                throw new Distributor.InvalidInputPackException(
                    string.Format("this package is not for \"{0} {1}\"", MigrateVersioning.sVersionDispNames[(int)Version], Language.ToString()));

            if (!root.Attributs.ContainsKey(MigrateConstant.sAppVerName))
                throw new Distributor.InvalidInputPackException(
                    string.Format("unrecognized product version"));

            if (!root.Attributs.ContainsKey(MigrateConstant.sAppLangName))
                throw new Distributor.InvalidInputPackException(
                    string.Format("unrecognized product version"));

            string appVerStr = root.Attributs[MigrateConstant.sAppVerName];
            string appLanStr = root.Attributs[MigrateConstant.sAppLangName];

            if (string.IsNullOrEmpty(appVerStr) || string.IsNullOrEmpty(appLanStr))
                throw new Distributor.InvalidInputPackException(
                    string.Format("unrecognized product version"));

            ZaldeLixVer appver = ZaldeLixVer.Unkown;
            AppLanguage applan = AppLanguage.zh_CN;
            // Both attributes must parse as enum member names for the version and language enums.
            if (!Enum.TryParse<ZaldeLixVer>(appVerStr, out appver) || !Enum.TryParse<AppLanguage>(appLanStr, out applan))
                throw new Distributor.InvalidInputPackException(
                    string.Format("unrecognized product version"));

            // The language must equal this distributor's language exactly. Versions are compared
            // through their registry names, not their enum values, so a package whose version
            // shares this version's registry name is accepted.
            if (applan != Language || MigrateVersioning.sVersionRegNames[(int)appver] != MigrateVersioning.sVersionRegNames[(int)Version])
                throw new Distributor.InvalidInputPackException(
                    string.Format("this pack is not for \"{0} {1}\"", MigrateVersioning.sVersionDispNames[(int)Version], Language.ToString()));
            if (!root.Attributs.ContainsKey(MigrateConstant.sPackerRoamingName))
                throw new Distributor.InvalidInputPackException("missing roaming path");
            // Each packer path below is required and must be non-empty. These values become the
            // keys that BuildReplacePair maps to local paths.
            OriginalRoaming = root.Attributs[MigrateConstant.sPackerRoamingName];
            if (string.IsNullOrEmpty(OriginalRoaming))
                throw new Distributor.InvalidInputPackException("missing roaming path");

            if (!root.Attributs.ContainsKey(MigrateConstant.sPackerLocalName))
                throw new Distributor.InvalidInputPackException("missing local path");
            OriginalLocal = root.Attributs[MigrateConstant.sPackerLocalName];
            if (string.IsNullOrEmpty(OriginalLocal))
                throw new Distributor.InvalidInputPackException("missing local path");

            if (!root.Attributs.ContainsKey(MigrateConstant.sPackerTempName))
                throw new Distributor.InvalidInputPackException("missing temp path");
            OriginalTemp = root.Attributs[MigrateConstant.sPackerTempName];
            if (string.IsNullOrEmpty(OriginalTemp))
                throw new Distributor.InvalidInputPackException("missing temp path");

            if (!root.Attributs.ContainsKey(MigrateConstant.sPackerDesktopName))
                throw new Distributor.InvalidInputPackException("missing desktop path");
            OriginalDesktop = root.Attributs[MigrateConstant.sPackerDesktopName];
            if (string.IsNullOrEmpty(OriginalDesktop))
                throw new Distributor.InvalidInputPackException("missing desktop path");

            if (!root.Attributs.ContainsKey(MigrateConstant.sPackerMyDocuments))
                throw new Distributor.InvalidInputPackException("missing my documents path");
            OriginalMyDocuments = root.Attributs[MigrateConstant.sPackerMyDocuments];
            if (string.IsNullOrEmpty(OriginalMyDocuments))
                throw new Distributor.InvalidInputPackException("missing my documents path");

            if (!root.Attributs.ContainsKey(MigrateConstant.sPackerUserName))
                throw new Distributor.InvalidInputPackException("missing user name");
            OriginalUserName = root.Attributs[MigrateConstant.sPackerUserName];
            if (string.IsNullOrEmpty(OriginalUserName))
                throw new Distributor.InvalidInputPackException("missing user name");

            if (!root.Attributs.ContainsKey(MigrateConstant.sPackerZaldeLixInstallPath))
                throw new Distributor.InvalidInputPackException("missing install path");
            OriginalInstallPath = root.Attributs[MigrateConstant.sPackerZaldeLixInstallPath];
            if (string.IsNullOrEmpty(OriginalInstallPath))
                throw new Distributor.InvalidInputPackException("missing install path");

            return doc;
        }

        /// <summary>
        /// Rewrites, in place, every element value in the profile document that contains a
        /// ReplaceRecord key. ReplaceRecord is built first if needed, and an empty record leaves
        /// the document untouched. Pairs are applied in dictionary enumeration order, so a later
        /// pair also sees text produced by an earlier one.
        /// </summary>
        protected void ReplaceUserPath(ZalraTia.Document profDoc)
        {
            if (profDoc == null)
                throw new LogicalException(GetType().FullName, "ReplaceAppDataPath", "null profDoc");

            BuildReplacePair();
            if (ReplaceRecord.Count <= 0)
                return;

            Element[] elms = null;
            int sourLen = 0;
            string destTemp = null;
            int index = 0;
            foreach (KeyValuePair<string, string> item in ReplaceRecord)
            {
                // The value search finds candidate elements for this key. A null result means
                // there are none, and the pair is skipped.
                elms = profDoc.SearchElements(Element.Fields.Value, null, item.Key, SearchPolicy.SearchMethod.Fuzzy, true, false);
                if (elms == null)
                    continue;

                sourLen = item.Key.Length;

                foreach (Element elm in elms)
                {
                    if (elm == null || string.IsNullOrEmpty(elm.Value))
                        continue;

                    destTemp = elm.Value;
                    index = 0;
                    // Every case-insensitive occurrence is replaced. Example:
                    // "D:\Old\App;D:\OLD\App" with pair "D:\Old"→"C:\New" gives
                    // "C:\New\App;C:\New\App". After each insert the search resumes past the
                    // inserted text, so a replacement that contains its own key is not matched
                    // again.
                    while (0 <= (index = destTemp.IndexOf(item.Key, index, StringComparison.CurrentCultureIgnoreCase)))
                    {
                        destTemp = destTemp.Remove(index, sourLen);
                        destTemp = destTemp.Insert(index, item.Value);
                        index += item.Value.Length;
                    }

                    elm.Value = destTemp;
                }
            }
        }

        /// <summary>
        /// Applies the same case-insensitive substitution to a single string and returns the
        /// result; null or empty input is returned as is. DecompressDirectBin uses this to turn a
        /// package entry name into a destination path on this machine.
        /// </summary>
        protected string ReplaceUserPath(string str)
        {
            if (string.IsNullOrEmpty(str))
                return str;

            BuildReplacePair();

            int sourLen;
            int index;
            foreach (KeyValuePair<string, string> item in ReplaceRecord)
            {
                sourLen = item.Key.Length;
                index = 0;
                while (0 <= (index = str.IndexOf(item.Key, index, StringComparison.CurrentCultureIgnoreCase)))
                {
                    str = str.Remove(index, sourLen);
                    str = str.Insert(index, item.Value);
                    index += item.Value.Length;
                }
            }

            return str;
        }

        /// <summary>
        /// Reads the first profile entry named in the directory info from the extracted files as
        /// registry XML. It then writes that entry out through ZwProfileSerializer, which receives
        /// the same ReplaceRecord and TempPath. A missing element, no sub-elements, a null first
        /// entry or an empty entry name all throw InvalidInputPackException.
        /// </summary>
        protected override void ConfigProfileRegistryDir(Element elm)
        {
            if (ProcedureInfoCallback != null)
                ProcedureInfoCallback("processing profiles...", 18, false);

            if (elm == null || elm.SubElements == null || elm.SubElements.Count <= 0)
                throw new Distributor.InvalidInputPackException("no profile registry data in this package");

            // ElementAt(0) takes whichever dictionary entry enumerates first, and any other
            // profile entries are not read.
            Element profElm = elm.SubElements.ElementAt(0).Value;
            if (profElm == null)
                throw new Distributor.InvalidInputPackException("no profile registry data in this package");

            string localProfFile = GetEntryNameFromDirInfo(profElm);
            if (string.IsNullOrEmpty(localProfFile))
                throw new Distributor.InvalidInputPackException("no profile registry data in this package");

            ZalraTia.Document doc = new Document(new SystemRegistryValidatorFactory());
            using (ZalraTiaWin.XMLFileDeserializer deserializer = new ZalraTiaWin.XMLFileDeserializer(TempPath + ConvertEntry(localProfFile)))
            {
                doc.Deserialize(deserializer);
            }

            ZwProfileSerializer serializer = new ZwProfileSerializer(
                            MigrateContext, false, ProcedureInfoCallback, 18, 90, 3, null, Version, Language);
            serializer.PathReplace = ReplaceRecord;
            serializer.DecompressPath = TempPath;

            doc.Serialize(serializer);
        }


        /// <summary>
        /// Copies one extracted file to the location given by its entry name. The source is
        /// TempPath plus the ConvertEntry form of the name, and the destination is the name itself
        /// after packer paths are swapped for local ones. A missing source throws
        /// FileNotExistsException, and an existing destination throws FileNotOverwirteException
        /// unless bOverwrite is set.
        /// </summary>
        protected void DecompressDirectBin(Element elm, bool bOverwrite)
        {
            if (elm == null || elm.Attributs == null)
                throw new Distributor.InvalidInputPackException("missing menu file directory information");

            string entryName = GetEntryNameFromDirInfo(elm);
            string sourFile = TempPath + ConvertEntry(entryName);
            if (!File.Exists(sourFile))
                throw new FileNotExistsException(GetType().FullName, "DecompressDirectBin", sourFile);

            string destFile = ReplaceUserPath(entryName);
            if (File.Exists(destFile))
            {
                if (!bOverwrite)
                    throw new Distributor.FileNotOverwirteException(destFile);
            }
            else
            {
                try
                {
                    string path = Path.GetDirectoryName(destFile);
                    ZwWinBase.FileSystem.Path.CreateDirectory(path);
                }
                catch (ZwWinBase.FileSystem.FileSystemException exe)
                {
                    exe.Log(MigrateContext.LogMedia);
                }
            }

            ZwWinBase.FileSystem.File.Copy(sourFile, destFile, bOverwrite);
        }

        /// <summary>
        /// Catches every exception from the copy and passes it to HandleSysException, so the caller
        /// continues with its next file.
        /// </summary>
        protected void ConfigSingleDirectBinFiles(Element elm, bool bOverwrite)
        {
            try
            {
                DecompressDirectBin(elm, bOverwrite);
            }
            catch (Exception exe)
            {
                HandleSysException(exe);
            }
        }

        /// <summary>
        /// Copies each sub-element's file through ConfigSingleDirectBinFiles. A failure in one file
        /// therefore does not stop the rest, and missing or empty sub-elements do nothing.
        /// </summary>
        protected void ConfigMuiltyDirectBinFiles(Element elm, string typeString, bool bOverwrite)
        {
            if (elm == null || elm.Attributs == null)
                throw new InvalidArgException(GetType().FullName, "ConfigMuiltyDirectBinFiles", string.Format("null {0} information", typeString));

            Dictionary<string, Element> subElm = elm.SubElements;
            if (subElm == null || subElm.Count <= 0)
                return;

            MigrateMethod method = GetMigMethodFromDirInfo(elm);
            // Only MigrateMethod.Cover is handled. Any other method throws
            // UnsupportedMigMethodException.
            if (method == MigrateMethod.Cover || method == MigrateMethod.Cover)
            {
                foreach (KeyValuePair<string, Element> item in subElm)
                {
                    ConfigSingleDirectBinFiles(item.Value, bOverwrite);
                }
                return;
            }
            throw new Distributor.UnsupportedMigMethodException(
                string.Format("unable to distribute {0} file", typeString));
        }

        /// <summary>
        /// Copies the single command-alias file and always overwrites an existing one. A null
        /// element or null attributes throws InvalidArgException.
        /// </summary>
        protected override void ConfigCmdAliasDir(Element elm)
        {
            if (elm == null || elm.Attributs == null)
                throw new InvalidArgException(GetType().FullName, "ConfigCmdAliasDir", "null menu directory information");

            MigrateMethod method = GetMigMethodFromDirInfo(elm);
            if (method == MigrateMethod.Cover || method == MigrateMethod.Cover)
            {
                ConfigSingleDirectBinFiles(elm, true);
                return;
            }
            throw new Distributor.UnsupportedMigMethodException("unable to distribute command alias file");
        }

        /// <summary>
        /// Copies the package's profile-storage file to the path stored in the ProfileStorage value
        /// under the product's user-config registry key plus "\Config". If that key exists, its
        /// ProfileStorage value is the destination, and a missing or empty value stops with a
        /// warning. If the first open returns null, a second open with different flags is tried.
        /// When that succeeds, SupportPath plus "\Profiles\UserConfig.xml" is written to
        /// ProfileStorage and becomes the destination.
        /// </summary>
        protected void ConfigSettingProfileStorageDir(Element elm)
        {
            if (elm == null || elm.Attributs == null)
                throw new InvalidArgException(GetType().FullName, "ConfigSettingProfileStorageDir", "null profile storage directory information");

            MigrateMethod method = GetMigMethodFromDirInfo(elm);
            if (method == MigrateMethod.Cover || method == MigrateMethod.Cover)
            {
                string keyRegName = MigrateContext.ZaldeLixProductSettingUserConfigRegistryEntry(Version, Language) + "\\Config";
                RegistryKey keyReg = null;
                try
                {
                    string sourFile = GetEntryNameFromDirInfo(elm);
                    // An element without an entry name has nothing to copy, so the method returns
                    // without a warning.
                    if (string.IsNullOrEmpty(sourFile))
                        return;

                    keyReg = SystemRegistry.OpenRegistry(keyRegName, true, false);

                    string destFile = MigrateContext.SupportPath(Version, Language, false) + @"\Profiles\UserConfig.xml";
                    object val;
                    if (keyReg == null)
                    {
                        // This second open differs from the first only in its flags. If it also
                        // returns null, a warning is logged and nothing is copied.
                        keyReg = SystemRegistry.OpenRegistry(keyRegName, false, true);
                        if (keyReg == null)
                        {
                            MigrateContext.LogMedia.RecordWarning(string.Format("unable to access registry key: \"{0}\"", keyRegName));
                            return;
                        }
                        else
                        {
                            keyReg.SetValue("ProfileStorage", destFile, RegistryValueKind.String);
                        }
                    }
                    else
                    {
                        val = keyReg.GetValue("ProfileStorage");
                        if(val == null)
                        {
                            MigrateContext.LogMedia.RecordWarning(string.Format("unable to access registry key: \"{0}\"", keyRegName + @"\ProfileStorage"));
                            return;
                        }
                        else
                        {
                            destFile = val as string;
                            if(string.IsNullOrEmpty(destFile))
                            {
                                MigrateContext.LogMedia.RecordWarning(string.Format("profile storage was not specified"));
                                return;
                            }
                        }
                    }

                    if (string.IsNullOrEmpty(destFile))
                    {
                        MigrateContext.LogMedia.RecordWarning(string.Format("unable to distribute profile storage"));
                        return;
                    }

                    // The source is the ConvertEntry form of the entry name under TempPath, and
                    // the copy always overwrites.
                    sourFile = TempPath + ConvertEntry(sourFile);
                    ZwWinBase.FileSystem.File.Copy(sourFile, destFile, true);
                }
                catch (Exception exe)
                {
                    // Any failure inside this branch, registry access included, goes to
                    // HandleSysException instead of propagating.
                    HandleSysException(exe);
                }
            }
            else
                throw new Distributor.UnsupportedMigMethodException("unable to distribute profile storage file");
        }

        /// <summary>
        /// Copies the scale definition file and always overwrites. Only the Cover method is
        /// accepted.
        /// </summary>
        protected void ConfigScaleDefDir(Element elm)
        {
            if (elm == null || elm.Attributs == null)
                throw new InvalidArgException(GetType().FullName, "ConfigScaleDefDir", "null menu directory information");

            MigrateMethod method = GetMigMethodFromDirInfo(elm);
            if (method == MigrateMethod.Cover || method == MigrateMethod.Cover)
            {
                ConfigSingleDirectBinFiles(elm, true);
                return;
            }
            throw new Distributor.UnsupportedMigMethodException("unable to distribute scale.dat file");
        }

        /// <summary>
        /// Dispatches each sub-element by its recorded file type: ProfileStorage and ScaleDef are
        /// distributed, and all other types are ignored. Exceptions are handled for each element
        /// separately, so one bad entry does not stop the loop. A null element or sub-element set
        /// returns quietly.
        /// </summary>
        protected override void ConfigAdditionalDir(Element elm)
        {
            if (ProcedureInfoCallback != null)
                ProcedureInfoCallback("distributing additional files...", 95, false);

            if (elm == null)
                return;

            Dictionary<string, Element> sublms = elm.SubElements;
            if (sublms == null)
                return;

            FileType fType;
            foreach (KeyValuePair<string, Element> item in sublms)
            {
                Element val = item.Value;
                if (val == null)
                    continue;

                try
                {
                    fType = GetFileTypeFromDirInfo(val);
                    switch (fType)
                    {
                        case FileType.ProfileStorage:
                            ConfigSettingProfileStorageDir(val);
                            break;

                        case FileType.ScaleDef:
                            ConfigScaleDefDir(val);
                            break;
                    }
                }
                catch (Exception exep)
                {
                    HandleSysException(exep);
                }
            }
        }

        /// <summary>
        /// Deletes the extracted package tree recursively. Every failure, a missing folder
        /// included, is swallowed, so cleanup never aborts the run.
        /// </summary>
        protected void DeleteTemporaryFiles()
        {
            try
            {
                Directory.Delete(TempPath, true);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Runs only when the context reports that startup items were migrated. It then sets
        /// LOADCTRLS to 0x0F as a DWORD under the product registry root's Applications\ZwAppLoad
        /// key. If that key is missing, it only logs a warning telling the user to run the appload
        /// command.
        /// </summary>
        protected void CheckStartupLoad()
        {
            try
            {
                if (MigrateContext.HasStartupItemMigrated)
                {
                    string appRootPath = MigrateContext.ZaldeLixProductRegistryRootEntry(this.Version, this.Language);
                    // Trimming the backslashes from both ends of the root keeps a single separator
                    // when the subkey is appended.
                    RegistryKey key = SystemRegistry.OpenRegistry(appRootPath.Trim('\\') + "\\Applications\\ZwAppLoad", false, false);
                    if (key == null)
                    {
                        MigrateContext.LogMedia.RecordWarning("missing \"ZwAppLoad\" registry item, the startup suit may not loaded automatically, please execute \"appload\" command manually.");
                        return;
                    }

                    int val = 0x0F;
                    key.SetValue("LOADCTRLS", val, RegistryValueKind.DWord);
                }
            }
            catch (Exception exe)
            {
                HandleSysException(exe);
            }
        }

        /// <summary>
        /// Updates the startup registry value before deleting the extracted files; neither step
        /// throws to the caller.
        /// </summary>
        protected override void EndConfig()
        {
            if (ProcedureInfoCallback != null)
                ProcedureInfoCallback("deleting temporary files...", 98, false);

            CheckStartupLoad();
            DeleteTemporaryFiles();
        }

		public ZaldeLixPlus2012Sp1Distributor(string zipFile, string tmpPath, ZaldeLixMigrateContext ctx, ProgressService prService)
            : base(ctx, zipFile, tmpPath, prService)
		{
        }

        public ZaldeLixPlus2012Sp1Distributor(string zipFile, string tmpPath,
            ZaldeLixMigrateContext ctx, bool bUseMT, ProgressService prService)
            : base(ctx, zipFile, tmpPath, bUseMT, prService)
        { }

        /// <summary>
        /// This fixed version drives package validation, registry lookups, the install path and the
        /// configuration root throughout the class.
        /// </summary>
        public override WelroVex.ZaldeLixVer Version
        {
            get { return ZaldeLixVer.ZALDELIX_PLUS_2012_SP1; }
        }


        #region additional

        /// <summary>
        /// Looks up the encoding recorded for an element. Both the encoding's ToString text and its
        /// EncodingName stored in the package must match one runtime encoding. Missing or empty
        /// attributes throw InvalidInputPackException, and a failed match throws the insignificant
        /// variant.
        /// </summary>
        protected Encoding GetEncodingFromDirInfo(Element elm)
        {
            if (elm.Attributs == null)
                throw new Distributor.InvalidInputPackException("missing file encoding information");

            if (!elm.Attributs.ContainsKey(MigrateConstant.sSourceDataEncodingName))
                throw new Distributor.InvalidInputPackException("missing file encoding information");
            string sourStr = elm.Attributs[MigrateConstant.sSourceDataEncodingName];
            if (string.IsNullOrEmpty(sourStr))
                throw new Distributor.InvalidInputPackException("missing file encoding information");

            if (!elm.Attributs.ContainsKey(MigrateConstant.sSourceDataEncodingNameName))
                throw new Distributor.InvalidInputPackException("missing file encoding information");
            string sourNameStr = elm.Attributs[MigrateConstant.sSourceDataEncodingNameName];
            if (string.IsNullOrEmpty(sourNameStr))
                throw new Distributor.InvalidInputPackException("missing file encoding information");

            if (m_allEncodings == null)
            {
                EncodingInfo[] infos = Encoding.GetEncodings();
                m_allEncodings = new Encoding[infos.Length];
                for (int i = 0; i < infos.Length; i++)
                {
                    m_allEncodings[i] = infos[i].GetEncoding();
                }
            }

            foreach (Encoding enco in m_allEncodings)
            {
                if (enco.ToString() == sourStr && enco.EncodingName == sourNameStr)
                    return enco;
            }

            throw new Distributor.InsignificantInvalidInputPackException("unrecognized file encoding");
        }

        /// <summary>
        /// Turns a recorded path into an entry path relative to the extraction folder. Only the
        /// first colon is removed, slashes become backslashes, and backslashes at either end are
        /// trimmed. Example: "C:/Users/a/x.dat" becomes "C\Users\a\x.dat". Null or empty input
        /// throws.
        /// </summary>
        protected string ConvertEntry(string entry)
        {
            if (string.IsNullOrEmpty(entry))
                throw new Distributor.InvalidInputPackException("null entry name");

            int index = entry.IndexOf(':');
            if (index >= 0)
                entry = entry.Remove(index, 1);

            entry = entry.Replace('/', '\\');
            return entry.Trim('\\');
        }

        /// <summary>
        /// Builds ReplaceRecord only once; any later call returns immediately because the record is
        /// non-null. Each local folder is normalized to backslashes with no trailing separator. It
        /// is added only when it differs, ignoring case, from the packer's value.
        /// </summary>
        protected void BuildReplacePair()
        {
            if (ReplaceRecord != null)
                return;

            ReplaceRecord = new Dictionary<string, string>();

            string roam = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.None);
            roam = roam.Replace('/', '\\');
            roam = roam.TrimEnd('\\');
            // Example: packer "C:\Users\old\AppData\Roaming" and local
            // "C:\Users\new\AppData\Roaming" add a pair, while paths that differ only in case add
            // none.
            if (!roam.Equals(OriginalRoaming, StringComparison.CurrentCultureIgnoreCase))
                ReplaceRecord.Add(OriginalRoaming, roam);

            string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.None);
            local = local.Replace('/', '\\');
            local = local.TrimEnd('\\');
            if (!local.Equals(OriginalLocal, StringComparison.CurrentCultureIgnoreCase))
                ReplaceRecord.Add(OriginalLocal, local);

            string temp = Path.GetTempPath();
            temp = temp.Replace('/', '\\');
            temp = temp.TrimEnd('\\');
            if (!temp.Equals(OriginalTemp, StringComparison.CurrentCultureIgnoreCase))
                ReplaceRecord.Add(OriginalTemp, temp);

            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.None);
            desktop = desktop.Replace('/', '\\');
            desktop = desktop.TrimEnd('\\');
            if (!desktop.Equals(OriginalDesktop, StringComparison.CurrentCultureIgnoreCase))
                ReplaceRecord.Add(OriginalDesktop, desktop);

            string mydocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.None);
            mydocuments = mydocuments.Replace('/', '\\');
            mydocuments = mydocuments.TrimEnd('\\');
            if (!mydocuments.Equals(OriginalMyDocuments, StringComparison.CurrentCultureIgnoreCase))
                ReplaceRecord.Add(OriginalMyDocuments, mydocuments);

            string zshPath = MigrateContext.ZaldeLixProductInstallPath(Version, Language, false);
            // The local install folder must exist and contain zaldelix.exe. Otherwise
            // MissingApplicationInstallPathException is thrown with the product's display name, or
            // "ZALDELIX+" when no product info is found.
            if (string.IsNullOrEmpty(zshPath) || !Directory.Exists(zshPath) || !File.Exists(zshPath + '\\' + "zaldelix.exe"))
            {
                ZaldeLixMigrateContext.BasicProductInfo info = MigrateContext.ZaldeLixProductInfo(Version, Language);
                if (info == null)
                    throw new MissingApplicationInstallPathException("ZALDELIX+");

                throw new MissingApplicationInstallPathException(info.displayName);
            }
            zshPath = zshPath.Replace('/', '\\');
            if (!zshPath.Equals(OriginalInstallPath, StringComparison.CurrentCultureIgnoreCase))
                ReplaceRecord.Add(OriginalInstallPath, zshPath);
            // This pair is always added last. It lets ReplaceUserPath expand the placeholder to
            // the configuration-files root wherever it appears, not only at the start as
            // ReplaceRoamalerRootFolder does.
            ReplaceRecord.Add("%RoamableRootFolder%", MigrateContext.ZaldeLixConfigFilesRoot(Version, Language, false));
        }

        #endregion additional
	}
}
