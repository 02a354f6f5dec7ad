/*
 * Packs a ZaldeLix Plus 2014 configuration into a zip by overriding the hooks of the zip packer
 * base. Each build step writes data into the shared ZipStream and records an element in the
 * DirectoryInfo tree, with attributes for the migration method, the source data type and the zip
 * entry name. The DirectoryInfo tree is itself written as an XML entry, so the package describes
 * its own contents.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WelroVex;
using ZalraTia;
using ZalraTiaWin;

namespace ZwMigMgr
{
    internal class ZaldeLixPlus2014Packer : WelroVex.Packers.ZwAppConfigZipFilePackerBase
    {
        public ZaldeLixPlus2014Packer(string zipFile, ZaldeLixMigrateContext ctx, ProgressService prService)
            : base(ctx, zipFile, prService)
        {
        }

        /// <summary>
        /// This value selects 2014 in every context lookup below, such as the profile registry
        /// entry and the command alias file name.
        /// </summary>
        public override ZaldeLixVer Version
        {
            get
            {
                return ZaldeLixVer.ZALDELIX_PLUS_2014;
            }
        }

        protected override void BeginPacking()
        {
            base.BeginPacking();
            PackLogic.BuildDirectoryRoot(this);
        }

        protected override void BuildProfileRegistryDir()
        {
            using (ZalraTia.Document doc = new ZalraTia.Document(new SystemRegistryValidatorFactory()))
            {
                using (SystemRegisterDeserializer sre = new SystemRegisterDeserializer(
                    this.MigrateContext.ZaldeLixProductProfileRegistryEntry(this.Version, this.Language)))
                {
                    doc.Deserialize(sre);
                }

                {
                    // The handlers are initialised before the reader walks the document. The first
                    // Serialize pass only feeds the manifest handler, and the second writes the
                    // same document into the profile zip entry as Unicode XML.
                    IMigrateManifestHandler handler = new PackManifestHandler(this, this.ProgressSvc);
                    handler.InitializeHandlers();
                    MigrateManifastReader reader = new MigrateManifastReader(this.MigrateContext, handler);
                    doc.Serialize(reader);
                    ZipXMLStreamSerializer xzsr = new ZipXMLStreamSerializer(this.ZipStream,
                        MigrateConstant.sProfileEntry, Encoding.Unicode);
                    doc.Serialize(xzsr);
                }
            }

            Dictionary<string, string> elementAttribs = new Dictionary<string, string>();
            elementAttribs.Add(MigrateConstant.sMigrateMethodName, MigrateMethod.Cover.ToString());
            elementAttribs.Add(MigrateConstant.sSourceDataTypeName, FileType.ProfileRegistry.ToString());
            // The profile is recorded as a Cover item under the root, with a child item that links
            // the registry location to the zip entry holding its XML.
            Element prfEle = this.DirectoryInfo.AddElement(MigrateConstant.sDirItemTag,
                this.DirectoryInfo.GenerateReasonableId(), MigrateConstant.sProfileName, elementAttribs, null,
                this.DirectoryInfo.Root);
            string profileLoc = this.MigrateContext.ZaldeLixProductProfileRegistryEntry(this.Version, this.Language);
            elementAttribs = new Dictionary<string, string>();
            elementAttribs.Add(MigrateConstant.sSourceDataLocationName, profileLoc);
            elementAttribs.Add(MigrateConstant.sEntryName, MigrateConstant.sProfileEntry);
            this.DirectoryInfo.AddElement(MigrateConstant.sProfileItemTag,
                this.DirectoryInfo.GenerateReasonableId(), MigrateConstant.sProfileItemName, elementAttribs, null,
                prfEle);
        }

        protected override void BuildCmdAliasDir()
        {
            ZipOutputStream zipStream = this.ZipStream;
            string srcName = null;
            string prefix = null;
            try
            {
                srcName = this.MigrateContext.CommandAliasFileName(this.Version, this.Language);
                // The alias file path is used as the zip entry name and as the entry attribute
                // recorded below.
                prefix = srcName;
                PackLogic.CompressFileDirectly(zipStream,
                   prefix, srcName, 0);
            }
            catch (Exception ex)
            {
                // A failure is reported and packing continues, and the directory element is still
                // added. If the file name lookup itself threw, srcName and prefix stay null, so
                // the entry attribute and the GetFileNameWithoutExtension name are null.
                this.HandleSysException(ex);
            }

            Dictionary<string, string> elementAttribs = new Dictionary<string, string>();
            elementAttribs.Add(MigrateConstant.sMigrateMethodName, MigrateMethod.Cover.ToString());
            elementAttribs.Add(MigrateConstant.sSourceDataTypeName, FileType.CmdAlias.ToString());
            elementAttribs.Add(MigrateConstant.sEntryName, prefix);
            this.DirectoryInfo.AddElement(MigrateConstant.sDirItemTag,
                this.DirectoryInfo.GenerateReasonableId(), Path.GetFileNameWithoutExtension(srcName), elementAttribs, null,
                this.DirectoryInfo.Root);
        }

        protected override void BuildDirectoryInfoDir()
        {
            ZipXMLStreamSerializer xzsr = new ZipXMLStreamSerializer(this.ZipStream,
                    MigrateConstant.sDirectoryInfoXMLEntry, Encoding.Unicode);
            this.DirectoryInfo.Serialize(xzsr);
        }

        protected override void BuildAdditionalDir()
        {
            // This is a container element with no name and no migration method, and the setting
            // profile storage and scale definitions are attached beneath it.
            Dictionary<string, string> elementAttribs = new Dictionary<string, string>();
            elementAttribs.Add(MigrateConstant.sSourceDataTypeName, FileType.Other.ToString());
            Element addDirEle = this.DirectoryInfo.AddElement(MigrateConstant.sDirItemTag,
                    this.DirectoryInfo.GenerateReasonableId(), null, elementAttribs, null,
                    this.DirectoryInfo.Root);

            // migrate setting
            PackLogic.BuildSettingProfileStorageDir(this, addDirEle);

            // scale list migration    
            PackLogic.BuildScaleDefDir(this, addDirEle);
        }

        protected override void EndPacking()
        {
            // The tree is written again just before the base finishes the zip, so the entry
            // includes the elements added up to this point.
            ZipXMLStreamSerializer xzsr = new ZipXMLStreamSerializer(this.ZipStream,
                     MigrateConstant.sDirectoryInfoXMLEntry, Encoding.Unicode);
            this.DirectoryInfo.Serialize(xzsr);

            base.EndPacking();
        }
    }
}
