using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Microsoft.Win32;

using ZwBase;
using ZwBase.Metadata;
using WelroVex;
using WelroVex.Packers;
using ZwWinBase;
using ZalraTia;
using ZalraTiaWin;
using ICSPack = ICSharpCode.SharpZipLib.Zip;
using Encoding = System.Text.Encoding;


namespace ZwMigMgr.Packers
{
    /// <summary>
    /// Represents migrating from ZALDELIX+2012 SP1 to ZALDELIX+2012 SP1
    /// </summary>
    [ProgramInfo("JohnDoe", "0.1")]
    public class ZaldeLixPlus2012Sp1SameVersionPacker : ZwAppConfigZipFilePackerBase
    {
        /// <summary>
        /// Construct a packer object
        /// </summary>
        /// <param name="zipFile">the path of the destination package</param>
        /// <param name="ctx">context of migrating</param>
        /// <param name="prService">an instance of ProgressService. to receive some notifications</param>
        public ZaldeLixPlus2012Sp1SameVersionPacker
            (string zipFile, ZaldeLixMigrateContext ctx, ProgressService prService)
            : base(ctx, zipFile, prService) { }

        /// <summary>
        /// Construct a packer object
        /// </summary>
        /// <param name="zipFile">the path of the destination package</param>
        /// <param name="ctx">context of migrating</param>
        /// <param name="bUseMT">
        /// if true, the object will use the context's MT method to register
        /// </param>
        /// <param name="prService">an instance of ProgressService. to receive some notifications</param>
        public ZaldeLixPlus2012Sp1SameVersionPacker
            (string zipFile, ZaldeLixMigrateContext ctx, bool bUseMT, ProgressService prService)
            : base(ctx, bUseMT, zipFile, prService) { }


        #region Properties
        /// <summary>
        /// Get the version of the packer
        /// </summary>
        override public ZaldeLixVer Version
        {
            // The packer always reports this fixed version, and every context lookup below passes
            // it, so paths and registry entries come from this version's install.
            get { return ZaldeLixVer.ZALDELIX_PLUS_2012_SP1; }
        }
        #endregion Properties


        #region Pack Methods
        /// <summary>
        /// Compress a file with direct method
        /// </summary>
        /// <param name="zipStream">destination zip stream</param>
        /// <param name="entry">entry name of the file resku in package</param>
        /// <param name="fileName">source path of the file</param>
        /// <param name="bufSize">buffer size specified when read the file, 
        /// this parameter doesn't take effect currently</param>
        protected void
        CompressFileDirectly(ICSPack.ZipOutputStream zipStream, string entry, string fileName, int bufSize)
        {
            // A missing source file is raised as ZwSourceFileNotFoundException before any zip
            // entry is opened, so callers can catch it and no empty entry is written.
            if (!File.Exists(fileName))
            {
                throw new ZwSourceFileNotFoundException(fileName);
            }

            // The buffer size is passed through unchanged; a value of 0 is what every caller in
            // this class supplies.
            DirectBinaryFileZipCompresser compresser =
                    new DirectBinaryFileZipCompresser(zipStream, entry, fileName, bufSize);

            compresser.Compress();
        }

        /// <summary>
        /// Adds the root element of the directory index once; the other dir items are attached
        /// under DirectoryInfo.Root, so this must run before them.
        /// </summary>
        protected void BuildDirectoryRoot()
        {
            // A root that already exists is left untouched, so a second call adds no duplicate
            // root and keeps the parameters recorded first.
            if (DirectoryInfo.Root != null)
            {
                return;
            }

            Dictionary<string, string> parameters = new Dictionary<string, string>();

            /////////
            // version of the directory info file
            /////////
            parameters.Add(MigrateConstant.sDirInfoVerName, "0.1");

            /////////
            // which version 's info file dose the directory file contain
            /////////
            parameters.Add(MigrateConstant.sAppVerName, this.Version.ToString());

            /////////
            // which language 's info file dose the directory file contain
            /////////
            parameters.Add(MigrateConstant.sAppLangName, this.Language.ToString());

            ///////
            // migrate between
            ///////
            parameters.Add(MigrateConstant.sMigrateBetweenName,
                "SameVersion");

            string tmpStr;

            ///////
            // Specify roaming application data path on source computer
            ///////
            tmpStr = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData,
                Environment.SpecialFolderOption.None);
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
            tmpStr = tmpStr.Replace('/', '\\');
            // Path.GetTempPath normally ends with a separator, so this trim matters most here.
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
            tmpStr = MigrateContext.ZaldeLixProductInstallPath(this.Version, Language, false);
            // The install path is accepted only if the folder exists and holds zaldelix.exe;
            // otherwise packing stops with an exception naming the product, so no package is built
            // without an install path.
            if (String.IsNullOrEmpty(tmpStr) || !Directory.Exists(tmpStr) ||
                !File.Exists(tmpStr + '\\' + "zaldelix.exe"))
            {
                ZaldeLixMigrateContext.BasicProductInfo info = MigrateContext.ZaldeLixProductInfo(Version, Language);
                // When no product info is found, a generic product name is used in the exception
                // instead.
                if (info == null)
                {
                    throw new MissingApplicationInstallPathException("ZALDELIX+");
                }
                else
                {
                    throw new MissingApplicationInstallPathException(info.displayName);
                }
            }
            // This path is not trimmed, so a trailing backslash returned by the context is kept.
            tmpStr = tmpStr.Replace('/', '\\');

            parameters.Add(MigrateConstant.sPackerZaldeLixInstallPath, tmpStr);

            ////////
            // Specify user name on source computer
            ////////
            parameters.Add(MigrateConstant.sPackerUserName, MigrateContext.CurrentWindowUserName);

            // A null parent makes this element the root that later items hang under.
            DirectoryInfo.AddElement(
                MigrateConstant.sDirInfoTag,
                m_DirInfo.GenerateReasonableId(),
                MigrateConstant.sDirInfoRootName,
                parameters,
                null,
                null);

            return;
        }

        /// <summary>
        /// Tell packer to record the profile 's registry entry in configuration
        /// </summary>
        /// <exception cref="ZwRegistryException">thrown if can't read registry</exception>
        /// <exception cref="ZalraTiaException">thrown if can't parse the registry data to xml data</exception>
        override protected void BuildProfileRegistryDir()
        {
            // Reads the profile registry tree into an XML document; the deserializer is disposed
            // once reading ends, while the document stays open for both serializations below.
            using (Document doc = new Document(new SystemRegistryValidatorFactory()))
            {
                using (SystemRegisterDeserializer
                    deserializer = new SystemRegisterDeserializer(
                        MigrateContext.ZaldeLixProductProfileRegistryEntry(this.Version, Language)
                        )
                    )
                {
                    doc.Deserialize(deserializer);
                }

                // Serializes the document through the profile serializer into ZipStream before it
                // is written out as the XML entry below.
                ZwProfileSerializer ser = new ZwProfileSerializer(MigrateContext,
                    /*bzip*/true,
                    ProcedureInfoCallback,
                    0,
                    80,
                    4,
                    ZipStream,
                    this.Version,
                    Language);

                doc.Serialize(ser);

                ZipXMLStreamSerializer docSerializer =
                    new ZipXMLStreamSerializer(ZipStream, MigrateConstant.sProfileEntry, Encoding.Unicode);

                // Writes the profile as a Unicode XML entry under sProfileEntry; the index item
                // added below points at that same entry name.
                doc.Serialize(docSerializer);
            }
            //
            // add dir item
            //
            {
                Dictionary<string, string> parameters = new Dictionary<string, string>();

                // The parameters dictionary is created a second time here, so the first one is
                // dropped unused.
                parameters = new Dictionary<string, string>();
                parameters.Add(MigrateConstant.sMigrateMethodName, MigrateMethod.DirectXML.ToString());
                parameters.Add(MigrateConstant.sSourceDataTypeName, FileType.ProfileRegistry.ToString());
                Element dirItemElem = DirectoryInfo.AddElement(
                    MigrateConstant.sDirItemTag,
                    DirectoryInfo.GenerateReasonableId(),
                    MigrateConstant.sProfileName,
                    parameters,
                    null,
                    DirectoryInfo.Root);
                {
                    // The registry path on the source computer is recorded, so the unpacker knows
                    // where the profile came from.
                    string profileInSourceComp =
                        MigrateContext.ZaldeLixProductProfileRegistryEntry(this.Version, Language);

                    parameters = new Dictionary<string, string>();
                    parameters.Add(MigrateConstant.sSourceDataLocationName, profileInSourceComp);
                    parameters.Add(MigrateConstant.sEntryName, MigrateConstant.sProfileEntry);
                    //
                    // add profile element
                    //
                    DirectoryInfo.AddElement(
                        MigrateConstant.sProfileItemTag,
                        DirectoryInfo.GenerateReasonableId(),
                        MigrateConstant.sProfileItemName,
                        parameters,
                        null,
                        dirItemElem);
                }
            }
        }

        /// <summary>
        /// Tell packer to record aliases
        /// </summary>
        /// <exception cref="ZwFileIOException">thrown if an IO operation failed</exception>
        override protected void BuildCmdAliasDir()
        {
            //
            // process file
            //
            ICSPack.ZipOutputStream zipStream = ZipStream;
            string currentAliasFile = null;
            string currentEntryName = null;

            try
            {
                // The alias file path is also used as the zip entry name, so the entry mirrors the
                // absolute source path.
                currentAliasFile =
                    MigrateContext.CommandAliasFileName(this.Version, Language);

                currentEntryName = currentAliasFile;

                CompressFileDirectly(zipStream, currentEntryName, currentAliasFile, 0);
            }
            catch (Exception e)
            {
                // HandleSysException decides whether packing goes on; if it returns, the index
                // item below is still added, even if compression failed.
                HandleSysException(e);
            }

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add(MigrateConstant.sMigrateMethodName, MigrateMethod.Cover.ToString());
            parameters.Add(MigrateConstant.sSourceDataTypeName, FileType.CmdAlias.ToString());
            parameters.Add(MigrateConstant.sEntryName, currentEntryName);

            DirectoryInfo.AddElement(
                    MigrateConstant.sDirItemTag,
                    DirectoryInfo.GenerateReasonableId(),
                    Path.GetFileNameWithoutExtension(currentAliasFile),
                    parameters,
                    null,
                    DirectoryInfo.Root);
        }

        /// <summary>
        /// Tell packer to record directory info into package
        /// </summary>
        /// <exception cref="ZwDeserializerException">thrown if can't record directory info for DirectoryInfo object holds nothing</exception>
        override protected void BuildDirectoryInfoDir()
        {
            // Writes the index as a Unicode XML entry; it holds only what was added to
            // DirectoryInfo before this call.
            ZipXMLStreamSerializer docSerializer =
                new ZipXMLStreamSerializer(ZipStream, MigrateConstant.sDirectoryInfoXMLEntry, Encoding.Unicode);

            DirectoryInfo.Serialize(docSerializer);
        }

        /// <summary>
        /// Build a dir item that's about the profile storage file
        /// </summary>
        /// <param name="parent">parent element see function description</param>
        /// <remarks>
        /// if the function couldn't find profile storage path that's specified in registry,
        /// no element will be added
        /// </remarks>
        protected void BuildSettingProfileStorageDir(Element parent)
        {
            // A null parent means there is nowhere to attach the item, so nothing is packed.
            if (parent == null)
            {
                return;
            }

            // The ProfileStorage value is read from the Config subkey of the user config entry.
            string ProfileStorageRegPath =
                    MigrateContext.ZaldeLixProductSettingUserConfigRegistryEntry(this.Version, Language) + "\\Config";

            RegistryKey key = null;

            try
            {
                key = SystemRegistry.OpenRegistry(
                    ProfileStorageRegPath,
                    /*bReadonly*/true,
                    /*bCreate*/false);

                // A missing key, a missing value, or a value that is not a non-empty string each
                // log a warning and return, so no item is added and packing goes on.
                if (key == null)
                {
                    MigrateContext.LogMedia.RecordWarning(String.Format(
                        "unable to access registry key: \"{0}\"",
                        Registry.CurrentUser.Name + "\\" + ProfileStorageRegPath));

                    return;
                }

                Object profileStoragePath = key.GetValue("ProfileStorage");

                if (profileStoragePath == null)
                {
                    MigrateContext.LogMedia.RecordWarning(String.Format(
                        "unable to access registry key: \"{0}\"",
                        Registry.CurrentUser.Name + "\\" + ProfileStorageRegPath + "\\ProfileStorage"));

                    return;
                }

                // A value that is not a string, such as a DWORD, becomes null here and is handled
                // by the empty check.
                string profileStorage = profileStoragePath as string;

                if (String.IsNullOrEmpty(profileStorage))
                {
                    MigrateContext.LogMedia.RecordWarning(String.Format(
                        "profile storage was not specified"));

                    return;
                }

                // The file path stored in the registry is also used as the entry name and as the
                // item name.
                CompressFileDirectly(
                    ZipStream,
                    profileStorage,
                    profileStorage,
                    0);

                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add(MigrateConstant.sMigrateMethodName, MigrateMethod.Cover.ToString());
                parameters.Add(MigrateConstant.sSourceDataTypeName, FileType.ProfileStorage.ToString());
                parameters.Add(MigrateConstant.sEntryName, profileStorage);
                DirectoryInfo.AddElement(
                    MigrateConstant.sDirItemTag,
                    DirectoryInfo.GenerateReasonableId(),
                    profileStorage,
                    parameters,
                    null,
                    parent);
            }
            catch (ZwException ex)
            {
                ex.Log(MigrateContext.LogMedia);
            }
            catch (Exception ex)
            {
                MigrateContext.LogMedia.RecordWarning(ex.Message);
            }
        }

        /// <summary>
        /// Build a dir item that's about scale.dat
        /// </summary>
        /// <param name="parent">parent element see function description</param>
        protected void BuildScaleDefDir(Element parent)
        {
            try
            {
                // scale.dat is taken from the support path; a missing file throws inside
                // CompressFileDirectly and is handled below, so no item is added for it.
                string realPath = MigrateContext.SupportPath(this.Version, Language, false);
                string scaleDef = realPath + "\\scale.dat";

                CompressFileDirectly(
                                    ZipStream,
                                    scaleDef,
                                    scaleDef,
                                    0);

                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add(MigrateConstant.sMigrateMethodName, MigrateMethod.Cover.ToString());
                parameters.Add(MigrateConstant.sSourceDataTypeName, FileType.ScaleDef.ToString());
                parameters.Add(MigrateConstant.sEntryName, scaleDef);
                DirectoryInfo.AddElement(
                    MigrateConstant.sDirItemTag,
                    DirectoryInfo.GenerateReasonableId(),
                    scaleDef,
                    parameters,
                    null,
                    parent);
            }
            catch (Exception e)
            {
                HandleSysException(e);
            }
        }

        /// <summary>
        /// Tell packer to record other miscellaneous things into package
        /// </summary>
        override protected void BuildAdditionalDir()
        {
            //
            // build additional dir
            //
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            // The additional group element has a null name and takes only a data type, and the
            // profile storage and scale items are placed under it.
            parameters.Add(MigrateConstant.sSourceDataTypeName, FileType.Other.ToString());
            Element additionalRootDir =
                DirectoryInfo.AddElement(
                    MigrateConstant.sDirItemTag,
                    DirectoryInfo.GenerateReasonableId(),
                    null,
                    parameters,
                    null,
                    DirectoryInfo.Root);

            BuildSettingProfileStorageDir(additionalRootDir);

            BuildScaleDefDir(additionalRootDir);
        }
        #endregion Pack Methods
        #region Methods override from base
        override protected void BeginPacking()
        {
            // The base setup runs first, then the root element is added, so it is in place before
            // any Build*Dir method adds items under DirectoryInfo.Root.
            base.BeginPacking();
            BuildDirectoryRoot();
        }
        /// <summary>
        /// The index is written last, after every item has been added, and before the base class
        /// finishes the package.
        /// </summary>
        override protected void EndPacking()
        {
            //
            // before we leave ,we must save the directoryinfo to disk !!
            //
            ZipXMLStreamSerializer docSerializer =
                new ZipXMLStreamSerializer(ZipStream, MigrateConstant.sDirectoryInfoXMLEntry, Encoding.Unicode);

            DirectoryInfo.Serialize(docSerializer);

            base.EndPacking();
        }
        #endregion Methods override from base
    }
}
