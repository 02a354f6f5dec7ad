/*
 * Builds a migration zip from the current installation. The profile registry is written as XML and
 * the command alias file is stored directly. Each gets elements in the DirectoryInfo document,
 * which EndPacking writes as its own entry. Both Build methods return dictionaries of packed paths
 * with lowercased keys, which the backup packer merges and later skips.
 */
using System;
using System.Collections.Generic;
using System.Text;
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
using ZalraTia;
using ZalraTiaWin;
using ZwWinBase.Text;
using ICSharpCode.SharpZipLib.Zip;
using System.Globalization;

namespace ZwMigMgr
{
    internal class ZaldeLixPacker : ZwAppConfigZipFilePackerBase
    {
        public ZaldeLixPacker(string zipFile, ZaldeLixMigrateContext ctx, ProgressService prService)
            : base(ctx, zipFile, prService)
        {
        }

        public override ZaldeLixVer Version
        { 
            get { return WelroVexApp.GetMigApp().CurrentVersion; }
        }

        protected override void BeginPacking()
        {
            base.BeginPacking();
            // Base setup runs first, and the Build methods below then attach their elements under
            // DirectoryInfo.Root.
            PackLogic.BuildDirectoryRoot(this);
        }

        protected override Dictionary<string, string> BuildProfileRegistryDir()
        {
            Document xmlDoc = MigrateContext.Profiles.Profile;
            ZaldelixPackManifestHandler profileHandler = new ZaldelixPackManifestHandler(this, ProgressSvc);
            IMigrateManifestHandler manifestHandler = profileHandler;
            manifestHandler.InitializeHandlers();
            MigrateManifastReader reader = new MigrateManifastReader(MigrateContext, manifestHandler);
            // Running the profile document through the manifest reader lets the handler fill
            // HandledFiles before the registry XML itself goes into the zip.
            xmlDoc.Serialize(reader);

            Dictionary<string, string> handledFiles = profileHandler.HandledFiles;

            // write the content of profile registry to the zip file
            ZipXMLStreamSerializer xmlStreamSerializer =
                new ZipXMLStreamSerializer(ZipStream, MigrateConstant.sProfileEntry, Encoding.Unicode);
            // Written to the sProfileEntry entry as UTF-16, which is what Encoding.Unicode
            // produces.
            xmlDoc.Serialize(xmlStreamSerializer);

            Dictionary<string, string> metaInfo = new Dictionary<string, string>();
            metaInfo.Add(MigrateConstant.sMigrateMethodName, MigrateMethod.XmlSerialize.ToString());
            metaInfo.Add(MigrateConstant.sSourceDataTypeName, FileType.ProfileReg.ToString());
            // Adds two levels: an item marked XmlSerialize and ProfileReg under the root, and a
            // child holding the source location and entry name. That child is the first
            // sub-element, the one ConfigProfileRegistryDir reads its entry name from.
            Element dirElement = DirectoryInfo.AddElement(MigrateConstant.sDirItemTag,
                DirectoryInfo.GenerateReasonableId(), MigrateConstant.sProfileName, metaInfo, null, DirectoryInfo.Root);

            string fileLocation = MigrateContext.ZaldeLixProductProfileRegistryEntry(Version, Language);
            metaInfo = new Dictionary<string, string>();
            metaInfo.Add(MigrateConstant.sSourceDataLocationName, fileLocation);
            metaInfo.Add(MigrateConstant.sEntryName, MigrateConstant.sProfileEntry);                                            
            DirectoryInfo.AddElement(MigrateConstant.sProfileItemTag,DirectoryInfo.GenerateReasonableId(), 
                MigrateConstant.sProfileItemName, metaInfo,null, dirElement);

            return handledFiles;
        }

        protected override Dictionary<string, string> BuildCmdAliasDir()
        {
            Dictionary<string, string> handledFiles = new Dictionary<string, string>();
            ZipOutputStream zipStream = ZipStream;

            string commandAliasFilePath = null;
            string commandAliasEntryPath = null;

            try
            {
                commandAliasFilePath = MigrateContext.CommandAliasFileName(Version, Language);
                // The entry name is the file's own path, so one string serves as entry name,
                // handled-file key and metadata value.
                commandAliasEntryPath = commandAliasFilePath; 

                PackLogic.CompressFileDirectly(zipStream, commandAliasEntryPath, commandAliasFilePath, 0);
            }
            catch (Exception exception)
            {
                HandleSysException(exception);
            }
            // This runs even when compression failed, so the path is still marked handled; if
            // CommandAliasFileName threw, there is no path and nothing is recorded.
            if (commandAliasEntryPath == null)
            {
                return handledFiles;
            }
            // Lowercased so that BackupFilePacking, which looks up lowercased paths, skips this
            // file.
            handledFiles.Add(commandAliasEntryPath.ToLower(System.Globalization.CultureInfo.CurrentUICulture), String.Empty);

            // create the directory information, related to this item in DirectoryInfo
            Dictionary<string, string> metaInfo = new Dictionary<string, string>();
            metaInfo.Add(MigrateConstant.sMigrateMethodName, MigrateMethod.DirectBin.ToString());
            metaInfo.Add(MigrateConstant.sSourceDataTypeName, FileType.CmdAlias.ToString());
            metaInfo.Add(MigrateConstant.sEntryName, commandAliasEntryPath);
            // The element is named after the alias file without its folder or extension.
            DirectoryInfo.AddElement(MigrateConstant.sDirItemTag, DirectoryInfo.GenerateReasonableId(),
                System.IO.Path.GetFileNameWithoutExtension(commandAliasFilePath), metaInfo, null, DirectoryInfo.Root);

            return handledFiles;
        }

        protected override void BuildDirectoryInfoDir()
        {
            // serialize the directory information 
            ZipXMLStreamSerializer xmlStreamSerializer =
                new ZipXMLStreamSerializer(ZipStream, MigrateConstant.sDirectoryInfoXMLEntry, Encoding.Unicode);
            DirectoryInfo.Serialize(xmlStreamSerializer);
        }

        protected override void BuildAdditionalDir() { }

        protected override void EndPacking()
        {
            // serialize the directory information at end of packing
            ZipXMLStreamSerializer xmlStreamSerializer =
                new ZipXMLStreamSerializer(ZipStream, MigrateConstant.sDirectoryInfoXMLEntry, Encoding.Unicode);
            // Written here so that elements added by every Build step, and by subclasses before
            // they call this method, are included; anything added afterwards is left out.
            DirectoryInfo.Serialize(xmlStreamSerializer);

            base.EndPacking();
        }
    }
}
