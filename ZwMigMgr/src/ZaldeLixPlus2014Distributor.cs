/*
 * Distributes an extracted migration package for the ZALDELIX_PLUS_2014 version by filling in the
 * hooks of a zip-file distributor base class, handing most of the file work to DistributLogic.
 * BeginConfig extracts the archive, stores the directory information in m_dirInfo and builds
 * replace pairs. The directory hooks then handle the profile registry, command aliases and
 * additional files. EndConfig runs a startup-load check and removes temporary files. When
 * ProcedureInfoCallback is set, each stage reports a fixed progress percentage: 2, 8, 15, 18, 95
 * and 98.
 */
namespace ZwMigMgr
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ZwBase;
    using ZalraTia;
    using ZalraTiaWin;
    using WelroVex;
    using WelroVex.Distributor;

    /// <summary>
    /// Declares no fields; the state it reads (m_dirInfo, TempPath, MigrateContext, ProgressSvc) is
    /// inherited from the base class.
    /// </summary>
    internal class ZaldeLixPlus2014Distributor : ZwAppConfigZipFileDistributorBase
    {
        /// <summary>
        /// The base constructor takes the context first, so the arguments are reordered here.
        /// </summary>
        public ZaldeLixPlus2014Distributor(string zipFile, string tmpPath, ZaldeLixMigrateContext ctx, ProgressService prService) :
            base(ctx, zipFile, tmpPath, prService)
        {
        }

        public override ZaldeLixVer Version
        {
            get
            {
                return ZaldeLixVer.ZALDELIX_PLUS_2014;
            }
        }

        /// <summary>
        /// The steps run in this order: extraction, then reading directory information into
        /// m_dirInfo, then building replace pairs. Each step gets a progress report first.
        /// </summary>
        protected override void BeginConfig()
        {
            if (ProcedureInfoCallback != null)
            {
                ProcedureInfoCallback("extracting the package...", 2, false);
            }

            this.Decompress();

            if (ProcedureInfoCallback != null)
            {
                ProcedureInfoCallback("reading the directories information...", 8, false);
            }

            m_dirInfo = this.GetDirectoryInfo();

            if (ProcedureInfoCallback != null)
            {
                ProcedureInfoCallback("analysing user pathes...", 15, false);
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
                ProcedureInfoCallback("processing profiles...", 18, false);
            }

            // A null element, null sub-elements or an empty set all raise the same exception. The
            // package must carry profile registry data.
            if (elm == null || elm.SubElements == null || elm.SubElements.Count <= 0)
            {
                throw new InvalidInputPackException("no profile registry data in this package");
            }

            // Only the first entry, in the dictionary's enumeration order, is used; any further
            // sub-elements are ignored.
            Element elmReg = elm.SubElements.ElementAt(0).Value;
            if (elmReg == null)
            {
                throw new InvalidInputPackException("no profile registry data in this package");
            }

            string xmlEntry = this.GetEntryNameFromDirInfo(elmReg);
            if (string.IsNullOrEmpty(xmlEntry))
            {
                throw new InvalidInputPackException("no profile registry data in this package");
            }

            // The registry XML path is TempPath joined with the converted entry name. The using
            // block disposes the deserializer once the document is loaded.
            Document doc = new Document(new SystemRegistryValidatorFactory());
            using (XMLFileDeserializer deserializer = new XMLFileDeserializer(TempPath + DistributLogic.ConvertEntry(xmlEntry)))
            {
                doc.Deserialize(deserializer);
            }


            // InitializeHandlers is called before the handler is passed to the reader that drives
            // it.
            IMigrateManifestHandler ms = new DistributManifestHandler(this, base.ProgressSvc);

            ms.InitializeHandlers();
            MigrateManifastReader reader = new MigrateManifastReader(base.MigrateContext, ms);

            // Serializing into the MigrateManifastReader walks the loaded document and feeds it
            // through the manifest handler.
            doc.Serialize(reader);

        }

        protected override void ConfigCmdAliasDir(Element elm)
        {
            // Returns before the null check, so a missing element is only an error when command
            // aliases were selected for migration.
            if (!base.MigrateContext.MigrationConfig.HasFlag(FileType.CmdAlias))
            {
                return;
            }

            if (elm == null || elm.Attributs == null)
            {
                throw new InvalidArgException(GetType().FullName, "ConfigCmdAliasDir", "null menu directory information");
            }

            MigrateMethod migMethod = this.GetMigMethodFromDirInfo(elm);
            // Only Cover is accepted; any other method aborts with an exception.
            if (migMethod == MigrateMethod.Cover || migMethod == MigrateMethod.Cover)
            {
                DistributLogic.ConfigSingleDirectBinFiles(this, elm, true);
            }
            else
            {
                throw new UnsupportedMigMethodException("unable to distribute command alias file");
            }
        }

        /// <summary>
        /// A null element or null sub-elements returns early, but the 95% progress report has
        /// already been sent.
        /// </summary>
        protected override void ConfigAdditionalDir(Element elm)
        {
            if (ProcedureInfoCallback != null)
            {
                ProcedureInfoCallback("distributing additional files...", 95, false);
            }

            if (elm == null)
            {
                return;
            }

            Dictionary<string, Element> eleDic = elm.SubElements;

            if (eleDic == null)
            {
                return;
            }

            // Null entries are skipped, and so are file types not selected in MigrationConfig.
            // Types without a case are ignored. For example, with only ScaleDef selected,
            // ProfileStorage entries are passed over.
            foreach (KeyValuePair<string, Element> kvp in eleDic)
            {
                Element ele = kvp.Value;

                if (ele == null)
                {
                    continue;
                }

                try
                {
                    FileType ft = this.GetFileTypeFromDirInfo(ele);
                    if (!MigrateContext.MigrationConfig.HasFlag(ft))
                    {
                        continue;
                    }

                    switch (ft)
                    {
                        case FileType.ProfileStorage:
                            DistributLogic.ConfigSettingProfileStorageDir(this, ele);
                            break;

                    #region configurate standard scale dir
                        case FileType.ScaleDef:
                            DistributLogic.ConfigScaleDefDir(this, ele);
                            break;
                    #endregion

                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are handled per entry, so one failing entry does not stop the
                    // rest from being distributed.
                    base.HandleSysException(ex);
                    continue;
                }
            }
        }

        protected override void EndConfig()
        {
            if (ProcedureInfoCallback != null)
            {
                ProcedureInfoCallback("deleting temporary files...", 98, false);
            }

            // The startup-load check runs before the temporary files are deleted.
            DistributLogic.CheckStartupLoad(this);
            DistributLogic.DeleteTemporaryFiles(this);
        }

    }
}
