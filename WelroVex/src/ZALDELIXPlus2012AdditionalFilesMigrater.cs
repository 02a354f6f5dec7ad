namespace WelroVex
{
    /// <summary>
    /// ZALDELIX+2012 additional files migrater.
    /// </summary>
    public class ZALDELIXPlus2012AdditionalFilesMigrater : AdditionalFilesMigraterBase
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="fromVer">source version</param>
        /// <param name="ctx">ZaldeLix migrating context</param>
        /// <param name="prService">ZaldeLix migrating progress service </param>
        public ZALDELIXPlus2012AdditionalFilesMigrater(ZaldeLixVer fromVer, ZaldeLixMigrateContext ctx, ProgressService prService)
            : base(fromVer, ctx, prService)
        { }


        /// <summary>
        /// migrator performs migrating operation.
        /// </summary>
        public override void Migrate()
        {
            // Both steps read the migrate context, so the method returns early when it is null.
            if (MigrateContext == null)
                return;

            // Runs the command alias copy first, then the scale definition copy; each one checks
            // its own config flag.
            MigrateCommandAliasFiles();
            MigrateScaleDefineFiles();
        }
    }
}
