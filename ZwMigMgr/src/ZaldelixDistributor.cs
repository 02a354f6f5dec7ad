/*
 * Applies a migration package to the current installation through a temporary folder. BeginConfig
 * decompresses the package, reads the directory information into m_dirInfo and builds replace
 * pairs, in that order. Each Config method receives one directory element. The command alias and
 * loose-file methods act only when their FileType flag is set in MigrationConfig, and the
 * additional method checks the flag for each child. The profile registry is mandatory and throws
 * InvalidInputPackException when it is missing. ProcedureInfoCallback is optional and receives
 * rising percentages from 2 up to 98, ending with the deletion of temporary files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using ZwWinBase.Data;
using ZalraTia;
using ZalraTiaWin;
using ZwWinBase.FileSystem;
using ZwBase;
using ZwBase.Diag;
using WelroVex.Distributor;
using WelroVex;

namespace ZwMigMgr
{
    internal class ZaldeLixDistributor : ZwAppConfigZipFileDistributorBase
    {
        public ZaldeLixDistributor(string zipFile,string tmpPath, ZaldeLixMigrateContext ctx, ProgressService prService)
            : base(ctx, zipFile, tmpPath, prService)
        {
        }

        public override ZaldeLixVer Version 
        { 
            get { return WelroVexApp.GetMigApp().CurrentVersion; }
        }

        protected override void BeginConfig()
        {
            if (ProcedureInfoCallback != null)
            {
                ProcedureInfoCallback(MigResourceUtil.GetString("ExtractingPackage"), 2, false);
            }
            // Extraction, directory reading and replace-pair building run in this order, so
            // m_dirInfo is already set when BuildReplacePair receives this distributor.
            Decompress();

            if (ProcedureInfoCallback != null)
            {
                ProcedureInfoCallback(MigResourceUtil.GetString("ReadingDirInfo"), 8, false);
            }
            m_dirInfo = GetDirectoryInfo();

            if (ProcedureInfoCallback != null)
            {
                ProcedureInfoCallback(MigResourceUtil.GetString("AnalysingUserPathes"), 15, false);
            }
            DistributLogic.BuildReplacePair(this);
        }

        protected override Document GetDirectoryInfo()
        {
            return DistributLogic.GetDirectoryInfo(this);
        }

        protected override void ConfigProfileRegistryDir(Element elm)
        {
            if (ProcedureInfoCallback != null)
            {
                ProcedureInfoCallback(MigResourceUtil.GetString("ProcessingProfiles"), 18, false);
            }
            // All three checks throw the same exception, so a package without a usable first
            // sub-element or entry name is rejected before any file is opened.
            if (elm == null || elm.SubElements == null || elm.SubElements.Count <= 0)
                throw new InvalidInputPackException("no profile registry data in this package");

            // Only the first sub-element is used as the reference to the registry entry; any
            // others are ignored.
            Element refElm = elm.SubElements.ElementAt(0).Value;
            if (refElm == null)
                throw new InvalidInputPackException("no profile registry data in this package");

            string entryName = GetEntryNameFromDirInfo(refElm);
            if (string.IsNullOrEmpty(entryName))
                throw new InvalidInputPackException("no profile registry data in this package");

            // read the profile registry file
            Document profileRegistry = new Document(new SystemRegistryValidatorFactory());
            
            // The entry path must resolve inside the temporary folder before the XML is opened,
            // and the deserializer is disposed once reading ends.
            using (XMLFileDeserializer xmlStreamDeserializer =  new XMLFileDeserializer(
                GetTempEntryPath(entryName)))
            {
                profileRegistry.Deserialize(xmlStreamDeserializer);
            }

            List<string> profileStrings = new List<string>();
          
            Element profilesElement = profileRegistry.GetElementByName("Profiles", true, SystemRegisterDeserializer.s_strRootCls);
            // Collects profile names in document order and drops empty ones; the first becomes the
            // default destination active profile.
            foreach (KeyValuePair<string, Element> profileElement in profilesElement.SubElements) 
            {
                string profileStr = profileElement.Value.Name;

                if (!string.IsNullOrEmpty(profileStr))
                    profileStrings.Add(profileStr);
            }

            if (profileStrings.Count != 0)
            {
                string destActiveProfileName = profileStrings[0];                                                           
                // the active profile element, when present, gives the destination active profile name
                Element activeProfileElement = profileRegistry.GetElementById("3");
                // The element with id "3" replaces that default only when it exists and its Name
                // is null or empty; its Value is then used.
                if (activeProfileElement!=null && String.IsNullOrEmpty(activeProfileElement.Name))
                    destActiveProfileName = activeProfileElement.Value;
                // Skipped entirely when no profile name was found.
                MigrateRegistryUtility.ProfilesPreMigration(MigrateContext, profileStrings, destActiveProfileName);
            }

            // Serializing the registry document into the reader passes its elements to a manifest
            // handler created for this distributor.
            IMigrateManifestHandler manifestHandler = new DistributManifestHandler(this, ProgressSvc);
            manifestHandler.InitializeHandlers();

            MigrateManifastReader reader = new MigrateManifastReader(MigrateContext, manifestHandler);
            profileRegistry.Serialize(reader);
        }

        private string GetTempEntryPath(string entryName)
        {
            // Both paths are made absolute and the base loses its trailing separators, so the
            // prefix test adds exactly one. With TempPath C:\Temp\ZwMigTmpPath, a converted entry
            // that resolves to C:\Temp\other.xml does not start with C:\Temp\ZwMigTmpPath\, so the
            // method throws instead of returning it.
            string basePath = System.IO.Path.GetFullPath(TempPath).TrimEnd('\\', '/');
            string fullPath = System.IO.Path.GetFullPath(TempPath + DistributLogic.ConvertEntry(entryName));
            if (!fullPath.StartsWith(basePath + "\\", StringComparison.OrdinalIgnoreCase))
                throw new InvalidInputPackException("invalid profile registry entry in this package");
            return fullPath;
        }

        protected override void ConfigCmdAliasDir(Element elm)
        {
            // Returns quietly when command aliases are not selected; the null checks below run
            // only after this test.
            if(!MigrateContext.MigrationConfig.HasFlag(FileType.CmdAlias))
                return;

            if (elm == null || elm.Attributs == null)
                throw new InvalidArgException(GetType().FullName, "ConfigCmdAliasDir", "null menu directory information");

            MigrateMethod migMethod = GetMigMethodFromDirInfo(elm);
            // DirectBin and DiskFile entries both go through the single-file routine, and any
            // other method throws.
            if (migMethod == MigrateMethod.DirectBin || migMethod == MigrateMethod.DiskFile)
            {
                DistributLogic.ConfigSingleDirectBinFiles(this, elm, true);
            }
            else
                throw new UnsupportedMigMethodException("unable to distribute command alias file");
        }

        protected override void ConfigAdditionalDir(Element elm)
        {
            if (ProcedureInfoCallback != null)
            {
                // Reports 95 percent with an empty message before any check, so progress advances
                // even when there is nothing to process.
                ProcedureInfoCallback("", 95, false);
            }
            if (elm == null)
                return;

            Dictionary<string, Element> children = elm.SubElements;
            if (children == null)
                return;

            foreach (KeyValuePair<string, Element> node in children)
            {
                Element child = node.Value;
                if (child != null)
                {
                    // Each child has its own try block, so a failing child is reported and the
                    // loop goes on. Only SettingsProfile children are acted on; other selected
                    // types fall through the switch.
                    try
                    {
                        FileType fileType = GetFileTypeFromDirInfo(child);
                        if (!MigrateContext.MigrationConfig.HasFlag(fileType))
                            continue;
                        switch (fileType)
                        {
                            case FileType.SettingsProfile:
                                DistributLogic.ConfigSettingProfileStorageDir(this, child);
                                break;
                        }
                    }
                    catch (Exception exception)
                    {
                        HandleSysException(exception);
                    }
                }
            }
        }

        protected override void ConfigLooseFilesDistribute(Element elm)
        {
            if (!MigrateContext.MigrationConfig.HasFlag(FileType.LooseFile))
                return;

            if (elm == null || elm.Attributs == null)
                throw new InvalidArgException(this.GetType().FullName, "ConfigCmdAliasDir", 
                    "null menu directory information");

            MigrateMethod migMethod = GetMigMethodFromDirInfo(elm);
            // Loose files accept only DirectBin and go to the multi-file routine, unlike command
            // aliases.
            if (migMethod == MigrateMethod.DirectBin)
            {
                DistributLogic.ConfigMuiltyDirectBinFiles(this, elm, true);
            }
            else
                throw new UnsupportedMigMethodException("unable to distribute command alias file");
        }

        protected override void EndConfig()
        {
            if (ProcedureInfoCallback != null)
            {
                ProcedureInfoCallback(MigResourceUtil.GetString("DeletingTemFiles"), 98, false);
            }
            // delete all the temporary files from disk finally
            DistributLogic.DeleteTemporaryFiles(this);
        }
    }
}
