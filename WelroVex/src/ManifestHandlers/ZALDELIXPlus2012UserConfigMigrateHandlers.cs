/*
 * Manifest handlers for migrating ZALDELIX Plus 2012 user configuration. The base receives a
 * do-nothing begin-element callback and a default item handler that writes the element to the
 * current version's user-config registry entry. InitializeHandlers registers a separate handler
 * for the profile storage path item, which copies the file between versions and records it in that
 * same entry. From and current versions are read live from the WelroVexApp singleton.
 */
namespace WelroVex.ManifestHandlers
{
	public class ZALDELIXPlus2012UserConfigMigrateHandlers : ZALDELIXPlusMigrateManifestHandlerBase
	{
		#region constructor and desctructor
		public ZALDELIXPlus2012UserConfigMigrateHandlers(ProgressService ProgressSvc)
			: base(new DefaultXMLPathComparer(), ProgressSvc, 
			new MigrateManifastReader.ManifastItemHandler(DefaultBeginElmHandler),
			new MigrateManifastReader.ManifastItemHandler(DefaultManifestHandler))
		{
		}
		#endregion

		#region handlers
		protected void ProfileStoragePathHandler(ZaldeLixMigrateContext ctx, ZalraTia.Element elm, ZalraTia.XMLPath xPath)
		{
			// A null context or element is skipped silently, with no progress message.
			if (ctx == null || elm == null)
				return;
			ProgressSvc.Notify("Migrating user config file...");
			// The file is copied from FromVersion to CurrentVersion, and the registry target is
			// the user-config entry for the context's current version and language.
			MigrateFileUtility.SimpleDirectPathCopyFileAndWriteRegistry(ctx, FromVersion, CurrentVersion, 
				elm, FileType.ProfileStorage, true, ctx.ZaldeLixProductSettingUserConfigRegistryEntry(ctx.CurrentVersion, ctx.CurrentLanguage));
		}

		#endregion

		protected static void DefaultManifestHandler(ZaldeLixMigrateContext ctx, ZalraTia.Element elm, ZalraTia.XMLPath xPath)
		{
			MigrateRegistryUtility.WriteRegistry(ctx, elm, ctx.ZaldeLixProductSettingUserConfigRegistryEntry(ctx.CurrentVersion, ctx.CurrentLanguage));
		}

		protected static void DefaultBeginElmHandler(ZaldeLixMigrateContext ctx, ZalraTia.Element elm, ZalraTia.XMLPath xPath)
		{
		}
		#region virtual funs

		public override void InitializeHandlers()
		{
			AddElmLineHandler(m_UserConfigProfileStoragePath, 
				new MigrateManifastReader.ManifastItemHandler(ProfileStoragePathHandler));
		}

		/// <summary>
		/// Both version overrides read the WelroVexApp singleton on each access, so they follow
		/// whatever that object holds at call time.
		/// </summary>
		public override ZaldeLixVer CurrentVersion
		{
			get
			{
				return WelroVexApp.GetMigApp().CurrentVersion;
			}
		}

		public override ZaldeLixVer FromVersion
		{
			get
			{
				return WelroVexApp.GetMigApp().FromVersion;
			}
		}
		#endregion


	}
}
