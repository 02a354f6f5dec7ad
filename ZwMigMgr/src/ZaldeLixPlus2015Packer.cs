/*
 * Builds a migration zip package for this version, which the matching distributor reads back.
 * BeginPacking creates the directory root, and each Build step adds its element under it. The
 * profile registry is read into a Document and passed through a MigrateManifastReader with
 * PackManifestHandler2015, so its handlers can pack the items it references. It is then written
 * into the zip as Unicode XML. The command alias file is compressed as it is, and the additional
 * element covers profile storage and, outside silent export, scale definitions. The directory info
 * document records each element's migrate method, data type and entry name, and is written into
 * the zip as XML.
 */
namespace ZwMigMgr
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using ICSharpCode.SharpZipLib.Zip;
    using ZwBase;
    using WelroVex;
    using WelroVex.Packers;
    using ZalraTia;
    using ZalraTiaWin;
    using Encoding = System.Text.Encoding;

    internal class ZaldeLixPlus2015Packer : ZwAppConfigZipFilePackerBase
    {
        public ZaldeLixPlus2015Packer(string zipFile, ZaldeLixMigrateContext ctx, ProgressService prService)
            : base(ctx, zipFile, prService)
        { }

        public override ZaldeLixVer Version
        {
            get { return ZaldeLixVer.ZALDELIX_PLUS_2015_SP1; }
        }

        protected override void BeginPacking()
        {
            // Base setup runs first, then the directory root is built; the Build methods need that
            // root to exist.
            base.BeginPacking();
            PackLogic.BuildDirectoryRoot(this);
        }

        protected override void BuildProfileRegistryDir()
        {
            using (Document sysRegistry = new Document(new SystemRegistryValidatorFactory()))
            {
                using (SystemRegisterDeserializer deserializer = new SystemRegisterDeserializer(
                               MigrateContext.ZaldeLixProductProfileRegistryEntry(Version, Language)))
                {
                    sysRegistry.Deserialize(deserializer);
                }
                // Handlers are registered before the reader is created; on a silent export this
                // also replaces MigrationConfig before the registry is walked.
                IMigrateManifestHandler menuHandler = new PackManifestHandler2015(this, ProgressSvc);
                menuHandler.InitializeHandlers();
                MigrateManifastReader manifastReader = new MigrateManifastReader(
                                                            MigrateContext, menuHandler);
                sysRegistry.Serialize(manifastReader);

                // The registry is written only after the manifest pass, under the fixed profile
                // entry name, as UTF-16 XML.
                ZipXMLStreamSerializer serializer = new ZipXMLStreamSerializer(ZipStream, MigrateConstant.sProfileEntry, Encoding.Unicode);
                sysRegistry.Serialize(serializer);
            }

            Dictionary<string, string> predef = new Dictionary<string, string>();
            predef = new Dictionary<string, string>();
            predef.Add(MigrateConstant.sMigrateMethodName, MigrateMethod.Cover.ToString());
            predef.Add(MigrateConstant.sSourceDataTypeName, FileType.ProfileRegistry.ToString());
            // The profile element uses the Cover method and the ProfileRegistry type. It gets
            // exactly one child holding the registry location and zip entry name, which the
            // distributor reads as its first child.
            Element elm = this.DirectoryInfo.AddElement(MigrateConstant.sDirItemTag,
                this.DirectoryInfo.GenerateReasonableId(), MigrateConstant.sProfileName, predef, null,
                this.DirectoryInfo.Root);

            string sRegEntry = MigrateContext.ZaldeLixProductProfileRegistryEntry(Version, Language);
            predef = new Dictionary<string, string>();
            predef.Add(MigrateConstant.sSourceDataLocationName, sRegEntry);
            predef.Add(MigrateConstant.sEntryName, MigrateConstant.sProfileEntry);
            this.DirectoryInfo.AddElement(MigrateConstant.sProfileItemTag, this.DirectoryInfo.GenerateReasonableId(),
                MigrateConstant.sProfileItemName, predef, null, elm);
        }

        protected override void BuildCmdAliasDir()
        {
            ZipOutputStream stream = ZipStream;
            string fullpath = null;
            string sEntryName = null;
            try
            {
                // The entry name is the file's full path. If the lookup or compression throws,
                // HandleSysException gets the exception and the element is still added; with
                // fullpath still null, the entry and element names are null.
                fullpath = MigrateContext.CommandAliasFileName(Version, Language);
                sEntryName = fullpath;
                PackLogic.CompressFileDirectly(stream, sEntryName, fullpath, 0);
            }
            catch (System.Exception ex)
            {
                HandleSysException(ex);
            }
            Dictionary<string, string> predef = new Dictionary<string, string>();
            predef.Add(MigrateConstant.sMigrateMethodName, MigrateMethod.Formatter.ToString());
            predef.Add(MigrateConstant.sSourceDataTypeName, FileType.CmdAlias.ToString());
            predef.Add(MigrateConstant.sEntryName, sEntryName);
            this.DirectoryInfo.AddElement(MigrateConstant.sDirItemTag,
                this.DirectoryInfo.GenerateReasonableId(), Path.GetFileNameWithoutExtension(fullpath), predef, null,
                this.DirectoryInfo.Root);
        }

        protected override void BuildDirectoryInfoDir()
        {
            ZipXMLStreamSerializer xmlSerializer = new ZipXMLStreamSerializer(ZipStream, MigrateConstant.sDirectoryInfoXMLEntry, Encoding.Unicode);
            this.DirectoryInfo.Serialize(xmlSerializer);
        }

        protected override void BuildAdditionalDir()
        {
            Dictionary<string, string> predef = new Dictionary<string, string>();
            predef.Add(MigrateConstant.sSourceDataTypeName, FileType.Other.ToString());
            // The additional element has no name and the type Other; the PackLogic calls below
            // receive it as their parent.
            Element elm = this.DirectoryInfo.AddElement(MigrateConstant.sDirItemTag,
                this.DirectoryInfo.GenerateReasonableId(), null, predef, null, this.DirectoryInfo.Root);

            PackLogic.BuildSettingProfileStorageDir(this, elm);

            // Scale definitions are left out of silent exports.
            if (! MigrateContext.ExportSilently)
            {
                PackLogic.BuildScaleDefDir(this, elm);
            }
        }

        protected override void EndPacking()
        {
            // The directory info XML is written before base.EndPacking runs.
            ZipXMLStreamSerializer xmlSerializer = new ZipXMLStreamSerializer(
                                        ZipStream, MigrateConstant.sDirectoryInfoXMLEntry, Encoding.Unicode);
            this.DirectoryInfo.Serialize(xmlSerializer);

            base.EndPacking();
        }
    }
}
