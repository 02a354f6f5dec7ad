/*
 * Registers the manifest item handlers that run while the profile registry is read during packing
 * for this version. On a silent export it replaces the context's MigrationConfig with a fixed
 * FileType value. It then registers line handlers for the menu, profile storage, registered tools,
 * template, tool palette, search path, font map and CUIX paths, and begin handlers for the menu
 * load and startup paths. Otherwise registration is left to the base class. InitializeHandlers has
 * to run before the handler is given to a MigrateManifastReader, as the packer does.
 */
namespace ZwMigMgr
{
    using WelroVex;
    using WelroVex.Packers;

    internal class PackManifestHandler2015 : PackManifestHandler
    {
        /// <summary>
        /// Fixed FileType value that becomes MigrationConfig on a silent export, so the caller's
        /// own choice of file types is not used then.
        /// </summary>
        private const FileType SilentExportConfig = (FileType)0x033FA81F;

        public PackManifestHandler2015(
            ZwAppConfigZipFilePackerBase packer, ProgressService ProgressSvc)
            : base(packer, ProgressSvc)
        { }

        public override ZaldeLixVer CurrentVersion
        {
            get { return ZaldeLixVer.ZALDELIX_PLUS_2015_SP1; }
        }

        public override ZaldeLixVer FromVersion
        {
            get { return ZaldeLixVer.ZALDELIX_PLUS_2015_SP1; }
        }

        public override void InitializeHandlers()
        {
            // The cast throws InvalidCastException if CurrentPacker is not a
            // ZwAppConfigPackerBase. The config is set before any handler is registered or run, so
            // the handlers and later packing steps see the silent value.
            if (((ZwAppConfigPackerBase)CurrentPacker).MigrateContext.ExportSilently)
            {
                ((ZwAppConfigPackerBase)CurrentPacker).MigrateContext.MigrationConfig =
                            SilentExportConfig;

                AddElmLineHandler(ProfilePathes.sMenuFilePath,
                    new MigrateManifastReader.ManifastItemHandler(HandleMenuFilePacking));
                AddElmLineHandler(ProfilePathes.sProfileStoragePath,
                    new MigrateManifastReader.ManifastItemHandler(HandleProfileStoragePacking));
                AddElmLineHandler(ProfilePathes.sRegisteredToolsPath,
                    new MigrateManifastReader.ManifastItemHandler(HandleRegisteredToolsPacking));
                AddElmLineHandler(ProfilePathes.sTemplatePath,
                    new MigrateManifastReader.ManifastItemHandler(HandleTemplatePacking));
                AddElmLineHandler(ProfilePathes.sToolPalettePath,
                    new MigrateManifastReader.ManifastItemHandler(HandleToolPalettePacking));
                AddElmLineHandler(ProfilePathes.sSearchPathPath,
                    new MigrateManifastReader.ManifastItemHandler(HandleSearchPathPacking));
                AddElmLineHandler(ProfilePathes.sFontMapPath,
                    new MigrateManifastReader.ManifastItemHandler(HandleFontMapPacking));
                AddElmLineHandler(ProfilePathes.sCUIXPath,
                    new MigrateManifastReader.ManifastItemHandler(HandleCUIXPacking));

                // These two paths get begin handlers rather than line handlers, keyed by profile
                // path in the same way.
                AddElmBeginHandler(ProfilePathes.sMenuLoadPath,
                    new MigrateManifastReader.ManifastItemHandler(HandleMenuLoadPacking));
                AddElmBeginHandler(ProfilePathes.sStartupPath,
                    new MigrateManifastReader.ManifastItemHandler(HandleStartupPacking));
            }
            else
            {
                base.InitializeHandlers();
            }
        }
    }
}
