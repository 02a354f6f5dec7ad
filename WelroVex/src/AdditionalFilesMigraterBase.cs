using System.Linq;

namespace WelroVex
{
    /// <summary>
    /// This class is common implementation of other migraters.
    /// </summary>
    public abstract class AdditionalFilesMigraterBase : IAdditionalFilesMigrater
    {
        //current migrate context
        private ZaldeLixMigrateContext m_migrateContext;

        //Probress Service
        private ProgressService m_prService;

        /// <summary>
        /// migrator performs migrating operation.
        /// </summary>
        public abstract void Migrate();

        /// <summary>
        /// Unkown and unkown stand until the constructor copies in the real values.
        /// </summary>
        private ZaldeLixVer m_fromVersion = ZaldeLixVer.Unkown;
        private ZaldeLixVer m_toVersion = ZaldeLixVer.Unkown;
        private AppLanguage m_language = AppLanguage.unkown;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="fromVer">source version</param>
        /// <param name="ctx">ZaldeLix migrating context</param>
        /// <param name="prService">ZaldeLix migrating progress service </param>
        protected AdditionalFilesMigraterBase(ZaldeLixVer fromVer, ZaldeLixMigrateContext ctx,
                                              ProgressService prService)
        {
            m_migrateContext = ctx;
            m_fromVersion = fromVer;
            // The target version and language come from the context, not from the caller, so ctx
            // must not be null here.
            m_toVersion = ctx.CurrentVersion;
            m_language = ctx.CurrentLanguage;
            m_prService = prService;
        }

        /// <summary>
        /// the version from where the migrate happends.
        /// </summary>
        public virtual ZaldeLixVer FromVersion { get { return m_fromVersion; } }

        /// <summary>
        /// the version to which the migrate happends.
        /// </summary>
        public virtual ZaldeLixVer ToVersion { get { return m_toVersion; } }

        /// <summary>
        /// the current language.
        /// </summary>
        public AppLanguage CurrentLanguage { get { return m_language; } }

        /// <summary>
        /// ZaldeLix migrating context
        /// </summary>
        public ZaldeLixMigrateContext MigrateContext { get { return m_migrateContext; } }

        /// <summary>
        /// Migrate the command alias file
        /// </summary>
        protected virtual void MigrateCommandAliasFiles()
        {
            // Copies only when the migration config has the CmdAlias flag set.
            if (!m_migrateContext.MigrationConfig.HasFlag(FileType.CmdAlias))
                return;

            // Support folder of the source version for the current language; the file name is
            // appended with a leading backslash.
            string srcFilePath = m_migrateContext.SupportPath(FromVersion, CurrentLanguage, false)
                                 + @"\zaldelix.pgp";

            // Because "\zaldelix.pgp" was just appended, the string is never empty at this point.
            if (string.IsNullOrEmpty(srcFilePath))
                return;

            // Maps the source path onto the matching location under the current version.
            string dstFilePath = MigrateFileUtility.GetCorrespondingFilePathOfCurrentVer(m_migrateContext, 
                                                                                         srcFilePath, 
                                                                                         FromVersion, 
                                                                                         ToVersion);
            m_prService.Notify("Migrating command alias file...");
            // The final true is passed to the copy helper unchanged; its meaning lies inside
            // SimpleFileCopyMigrate.
            MigrateFileUtility.SimpleFileCopyMigrate(srcFilePath, dstFilePath,true);
        }

        /// <summary>
        /// Migrate the scale define file
        /// </summary>
        protected virtual void MigrateScaleDefineFiles()
        {
            // Copies only when the migration config has the ScaleDef flag set.
            if (!m_migrateContext.MigrationConfig.HasFlag(FileType.ScaleDef))
                return;

            string srcFilePath = m_migrateContext.SupportPath(FromVersion, CurrentLanguage, false)
                                 + @"\scale.dat";

            if (string.IsNullOrEmpty(srcFilePath))
                return;

            string dstFilePath = MigrateFileUtility.GetCorrespondingFilePathOfCurrentVer(m_migrateContext,
                                                                                         srcFilePath,
                                                                                         FromVersion,
                                                                                         ToVersion);
            m_prService.Notify("Migrating scale definition file...");
            MigrateFileUtility.SimpleFileCopyMigrate(srcFilePath, dstFilePath, true);
        }
    }
}
