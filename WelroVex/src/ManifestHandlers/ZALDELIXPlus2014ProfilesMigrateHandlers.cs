/*
 * Extends the 2012 profile handlers for 2014 by registering three more element handlers keyed by
 * manifest paths: tool palette, main CUIX, and an application file path sent to IgnorePathHandler.
 * The two handlers here run only when the context's MigrationConfig includes their FileType. They
 * report progress, copy the old version's files and write the new element value into the current
 * profile's registry entry.
 */
using System;
using ZalraTia;
using System.IO;

namespace WelroVex.ManifestHandlers {
	public class ZALDELIXPlus2014ProfilesMigrateHandlers : ZALDELIXPlus2012ProfilesMigrateHandlers {
		public ZALDELIXPlus2014ProfilesMigrateHandlers( ProgressService ProgressSvc )
			: base( ProgressSvc ) {
		}

		public override void InitializeHandlers() {
			base.InitializeHandlers();

			AddElmLineHandler( ZALDELIXPlusMigrateManifestHandlerBase.m_ToolPalettePath, ToolPalettePathHandler );
			AddElmLineHandler( ZALDELIXPlusMigrateManifestHandlerBase.m_CUIXPath, CUIXPathHandler );
			AddElmLineHandler( ZALDELIXPlusMigrateManifestHandlerBase.m_AppPlusFilePath, IgnorePathHandler );
		}

		protected void ToolPalettePathHandler( ZaldeLixMigrateContext ctx, Element elm, ZalraTia.XMLPath xPath ) {
			if( null == ctx || null == elm || string.IsNullOrEmpty( elm.Value ) ) {
				return;
			}

			if( false == ctx.MigrationConfig.HasFlag( FileType.ToolPalette ) ) {
				return;
			}

			ProgressSvc.Notify( "Migrating tool-palette files..." );

			//get the path of 2012 supported user file if exists
			string maybe_path_from = MigrateFileUtility.GetMigrateFileFullPath( ctx, elm.Value, FromVersion );
			if( string.IsNullOrEmpty( maybe_path_from ) ) {
				return;
			}
			// Trailing backslashes are removed so the appended \Palettes\Images joins with a
			// single separator.
			maybe_path_from = maybe_path_from.TrimEnd( '\\' );

			string resStrss;
			// If copying the .ztc files fails, the images folder and the registry are left alone;
			// on success resStrss becomes the element's new value.
			if( false == SimpleSearchPathCopyFileHandler( ctx, maybe_path_from, FileType.ToolPalette, "*.ztc",
				SearchOption.AllDirectories, out resStrss, true ) ) {
				return;
			}

			//ignore the 'copy status' of any particular image file
			string extraFilesPath = maybe_path_from + @"\Palettes\Images";
			string extreStrss;
			SimpleSearchPathCopyFileHandler( ctx, extraFilesPath, FileType.ToolPalette, ZALDELIXPlusMigrateManifestHandlerBase.sToolPaletteSearchExts,
				SearchOption.TopDirectoryOnly, out extreStrss, true );

			elm.Value = resStrss;

			try {
				// Failures go through HandleSysException, which may log and continue or rethrow.
				MigrateRegistryUtility.WriteRegistry( ctx, elm, ctx.ZaldeLixProductProfileRegistryEntry( ctx.CurrentVersion, ctx.CurrentLanguage ) );
			}
			catch( Exception ex ) {
				ExceptionHandlerUtility.HandleSysException( ctx, ex );
			}
		}

		protected void CUIXPathHandler( ZaldeLixMigrateContext ctx, Element elm, ZalraTia.XMLPath xPath ) {
			if( false == ctx.MigrationConfig.HasFlag( FileType.CUIX ) ) {
				return;
			}

			ProgressSvc.Notify( "Handling main CUI file path..." );

			// The helper repeats the flag check, maps the path onto the current version, copies
			// with overwrite, then updates the element and the registry.
			MigrateFileUtility.SimpleDirectPathCopyFileAndWriteRegistry( ctx, this.FromVersion, CurrentVersion, elm, FileType.CUIX, true, ctx.ZaldeLixProductProfileRegistryEntry( ctx.CurrentVersion, ctx.CurrentLanguage ) );
		}
	}
}
