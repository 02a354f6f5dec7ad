/*
 * Unpacks a migration package for this version and applies its contents to the local setup.
 * BeginConfig extracts the zip into TempPath, reads the directory info into m_dirInfo and builds
 * replace pairs. The Config methods then take directory elements, read the extracted files under
 * TempPath and skip file types missing from MigrationConfig. EndConfig checks the startup load and
 * deletes the temporary files. The Config methods rely on BeginConfig having run first, since they
 * open the files it extracted.
 */
namespace ZwMigMgr
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WelroVex;
    using WelroVex.Distributor;
    using ZwBase;
    using ZalraTia;
    using ZalraTiaWin;

    internal class ZaldeLixPlus2015Distributor : ZwAppConfigZipFileDistributorBase
    {
        public ZaldeLixPlus2015Distributor(string zipFile, string tmpPath, ZaldeLixMigrateContext ctx, ProgressService prService)
            : base(ctx, zipFile, tmpPath, prService)
        { }

        public override ZaldeLixVer Version
        {
            get { return ZaldeLixVer.ZALDELIX_PLUS_2015_SP1; }
        }

        protected override void BeginConfig()
        {
            // The callback is optional, so each report is guarded; the number is the progress
            // percentage, rising from 2 here to 98 in EndConfig.
            if (ProcedureInfoCallback != null)
            { ProcedureInfoCallback("extracting the package...", 2, false); }
            Decompress();

            if (ProcedureInfoCallback != null)
            { ProcedureInfoCallback("reading the directories information...", 8, false); }
            m_dirInfo = GetDirectoryInfo();

            if (ProcedureInfoCallback != null)
            { ProcedureInfoCallback("analysing user pathes...", 15, false); }
            // Runs only after the package is extracted and m_dirInfo is set.
            DistributLogic.BuildReplacePair(this);
        }

        protected override Document GetDirectoryInfo()
        {
            return DistributLogic.GetDirectoryInfo(this);
        }

        protected override void ConfigProfileRegistryDir(Element elm)
        {
            if (ProcedureInfoCallback != null)
            { ProcedureInfoCallback("processing profiles...", 18, false); }

            // A missing element, or one with no children, means the package lacks profile data,
            // and that is fatal here.
            if (elm == null || elm.SubElements == null || elm.SubElements.Count <= 0)
            { throw new InvalidInputPackException("no profile registry data in this package"); }

            // Only the first child in the dictionary's enumeration is used; the packer writes
            // exactly one item under the profile element.
            KeyValuePair<string, Element> kvPair = elm.SubElements.ElementAt(0);
            Element info = kvPair.Value;
            if (info == null)
            { throw new InvalidInputPackException("no profile registry data in this package"); }

            // The entry name locates the registry XML inside the extracted tree; an empty name is
            // rejected like a missing element.
            string sEntry = GetEntryNameFromDirInfo(info);
            if (string.IsNullOrEmpty(sEntry))
            { throw new InvalidInputPackException("no profile registry data in this package"); }

            // The XML is read from TempPath plus the converted entry, so Decompress in BeginConfig
            // must already have run.
            Document inRegDoc = new Document(new SystemRegistryValidatorFactory());
            using (XMLFileDeserializer zipXMLDeserializer = new XMLFileDeserializer(
                                            TempPath + DistributLogic.ConvertEntry(sEntry)))
            {
                inRegDoc.Deserialize(zipXMLDeserializer);
            }

            // Serializing the registry document through a MigrateManifastReader passes it to the
            // callbacks that DistributManifestHandler registered, which must be initialized first.
            IMigrateManifestHandler deserializer = new DistributManifestHandler(this, ProgressSvc);
            deserializer.InitializeHandlers();
            MigrateManifastReader manifastWriter = new MigrateManifastReader(MigrateContext, deserializer);
            inRegDoc.Serialize(manifastWriter);
        }

        protected override void ConfigCmdAliasDir(Element elm)
        {
            // Command aliases are skipped without error when CmdAlias is not in MigrationConfig.
            if (! MigrateContext.MigrationConfig.HasFlag(FileType.CmdAlias))
            { return; }

            if (elm == null || elm.Attributs == null)
            { throw new InvalidArgException(GetType().FullName, "ConfigCmdAliasDir", "null menu directory information"); }

            // Registry and Formatter are treated alike, and the packer records command aliases as
            // Formatter; any other method, such as Cover, throws.
            MigrateMethod method = GetMigMethodFromDirInfo(elm);
            switch (method)
            {
                case MigrateMethod.Registry:
                case MigrateMethod.Formatter:
                    {
                        DistributLogic.ConfigSingleDirectBinFiles(this, elm, true);
                    }
                    break;

                default:
                    {
                        throw new UnsupportedMigMethodException(
                                "unable to distribute command alias file");
                    }
            }
        }

        protected override void ConfigAdditionalDir(Element elm)
        {
            if (ProcedureInfoCallback != null)
            { ProcedureInfoCallback("distributing additional files...", 95, false); }

            // Unlike the profile registry, a missing additional element or child list is not an
            // error and just returns.
            if (elm == null)
            { return; }

            Dictionary<string, Element> children = elm.SubElements;

            if (children == null)
            { return; }

            // Each child is filtered by its file type against MigrationConfig; only ProfileStorage
            // and ScaleDef are distributed, and other types are passed over.
            foreach (KeyValuePair<string, Element> kv in children)
            {
                Element info = kv.Value;

                if (info == null)
                { continue; }
                // An exception from one child goes to HandleSysException inside the loop rather
                // than leaving the method directly.
                try
                {
                    FileType fileType = GetFileTypeFromDirInfo(info);
                    if (!MigrateContext.MigrationConfig.HasFlag(fileType))
                    { continue; }
                    switch (fileType)
                    {
                        case FileType.ProfileStorage:
                            {
                                DistributLogic.ConfigSettingProfileStorageDir(this, info);
                            }
                            break;

                        case FileType.ScaleDef:
                            {
                                DistributLogic.ConfigScaleDefDir(this, info);
                            }
                            break;
                    }
                }
                catch (System.Exception ex)
                {
                    HandleSysException(ex);
                }
            }
        }

        protected override void EndConfig()
        {
            if (ProcedureInfoCallback != null)
            { ProcedureInfoCallback("deleting temporary files...", 98, false); }

            // The startup load is checked before the temporary files are deleted.
            DistributLogic.CheckStartupLoad(this);
            DistributLogic.DeleteTemporaryFiles(this);
        }
    }
}
