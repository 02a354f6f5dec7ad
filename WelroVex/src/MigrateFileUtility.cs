/*
 * Path and file helpers for migrating configuration files between product versions. A manifest
 * path is first expanded from the roamable-root token for the source version. It is then remapped
 * onto the matching root of the target version, and the file is copied there, creating the folder
 * if needed. Low-level .NET IO exceptions from copying and from directory creation are translated
 * into the program's own exception types, which SimpleDirectPathCopyFileAndWriteRegistry passes to
 * ExceptionHandlerUtility.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZwBase;
using Path = System.IO.Path;
using ZalraTia;
using WelroVex.Distributor;

namespace WelroVex {
	public static class MigrateFileUtility {
		public static readonly string sRoamableRoot = "%roamablerootfolder%";

		/// <summary>
		/// True only for names that start with "group" (case-insensitive) followed by text
		/// int.TryParse accepts. "Group12" passes, "group" is too short and "groupA" fails; since
		/// TryParse allows a sign, "group-3" also passes.
		/// </summary>
		public static bool IsMenuGroupName( string name ) {
			if( string.IsNullOrEmpty( name ) ) {
				return false;
			}

			if( name.Length < 6 ) {
				return false;
			}

			if( name.IndexOf( "group", StringComparison.CurrentCultureIgnoreCase ) != 0 ) {
				return false;
			}

			string id = name.Substring( 5 );
			if( string.IsNullOrEmpty( id ) ) {
				return false;
			}

			int iID = 0;
			if( false == int.TryParse( id, out iID ) ) {
				return false;
			}

			return true;
		}

		public static string ReplaceRoamalerRootFolder( ZaldeLixMigrateContext ctx, string path, ZaldeLixVer ver ) {
			if( string.IsNullOrEmpty( path ) ) {
				return path;
			}

			// Only a token at the very start is replaced, and the root is joined with no separator
			// added, so "%roamablerootfolder%\Support\a.cuix" with root "C:\R" becomes
			// "C:\R\Support\a.cuix". When the root is unknown, the path is returned with the token
			// still in it.
			if( path.IndexOf( sRoamableRoot, StringComparison.CurrentCultureIgnoreCase ) == 0 ) {
				string zwcadroot = ctx.ZaldeLixConfigFilesRoot( ver, ctx.CurrentLanguage, false );
				if( string.IsNullOrEmpty( zwcadroot ) ) {
					return path;
				}

				path = path.Remove( 0, sRoamableRoot.Length );
				path = zwcadroot + path;
			}

			return path;
		}

		public static string GetMigrateFileFullPath( ZaldeLixMigrateContext ctx, string path, ZaldeLixVer ver ) {
			return MigrateFileUtility.ReplaceRoamalerRootFolder( ctx, path, ver );
		}

		public static string GetCorrespondingFilePathOfCurrentVer( ZaldeLixMigrateContext ctx, string path, ZaldeLixVer fromVer, ZaldeLixVer toVer ) {
			if( null == ctx || string.IsNullOrEmpty( path ) ) {
				return null;
			}

			string fromZaldeLixRoot = ctx.ZaldeLixConfigFilesRoot( fromVer, ctx.CurrentLanguage, false );
			string toZaldeLixRoot = ctx.ZaldeLixConfigFilesRoot( toVer, ctx.CurrentLanguage, false );
			string fromZaldeLixLocalRoot = ctx.ZaldeLixLocalConfigFilesRoot( fromVer, ctx.CurrentLanguage, false );
			string toZaldeLixLocalRoot = ctx.ZaldeLixLocalConfigFilesRoot( toVer, ctx.CurrentLanguage, false );
			string fromInstallRoot = ctx.ZaldeLixProductInstallPath( fromVer, ctx.CurrentLanguage, false );
			string toInstallRoot = ctx.ZaldeLixProductInstallPath( toVer, ctx.CurrentLanguage, false );

			// Roots are tried in the order roaming config, local config, install, and the first
			// that prefixes a strictly longer path wins. For example, with from root "C:\A\2012\"
			// and to root "C:\A\2014\", "C:\A\2012\Support\m.cuix" becomes "C:\A\2014" plus the
			// separator constant plus "Support\m.cuix". A path under none of the roots comes back
			// unchanged.
			if( path.Length > fromZaldeLixRoot.Length &&
				path.IndexOf( fromZaldeLixRoot, 0, StringComparison.CurrentCultureIgnoreCase ) == 0 ) {
				return toZaldeLixRoot.Trim( '\\' ) + ZalraTia.Constan.s_strPathSpliter +
					path.Substring( fromZaldeLixRoot.Length ).Trim( '\\' );
			}
			else if( path.Length > fromZaldeLixLocalRoot.Length &&
				path.IndexOf( fromZaldeLixLocalRoot, 0, StringComparison.CurrentCultureIgnoreCase ) == 0 ) {
				return toZaldeLixLocalRoot.Trim( '\\' ) + ZalraTia.Constan.s_strPathSpliter +
					path.Substring( fromZaldeLixLocalRoot.Length ).Trim( '\\' );
			}
			else if( path.Length > fromInstallRoot.Length &&
				path.IndexOf( fromInstallRoot, 0, StringComparison.CurrentCultureIgnoreCase ) == 0 ) {
				return toInstallRoot.Trim( '\\' ) + ZalraTia.Constan.s_strPathSpliter +
					path.Substring( fromInstallRoot.Length ).Trim( '\\' );
			}

			return path;
		}

		public static void SimpleDirectPathCopyFileAndWriteRegistry( ZaldeLixMigrateContext ctx, ZaldeLixVer fromVer, ZaldeLixVer curVer, Element elm, FileType ft, bool bOverWrite, string regEntry ) {
			if( null == ctx || null == elm || string.IsNullOrEmpty( regEntry ) ) {
				return;
			}

			if( string.IsNullOrEmpty( elm.Value ) ) {
				return;
			}

			if( false == ctx.MigrationConfig.HasFlag( ft ) ) {
				return;
			}

			string maybeFromPath = MigrateFileUtility.GetMigrateFileFullPath( ctx, elm.Value, fromVer );
			if( string.IsNullOrEmpty( maybeFromPath ) ) {
				return;
			}

			string maybePathTo = MigrateFileUtility.GetCorrespondingFilePathOfCurrentVer( ctx, maybeFromPath, fromVer, curVer );
			if( string.IsNullOrEmpty( maybePathTo ) ) {
				return;
			}

			// Each early return above leaves the element as it was; elm.Value is replaced by the
			// target path only after the copy returns without throwing, and the registry write
			// follows it.
			try {
				SimpleFileCopyMigrate( maybeFromPath, maybePathTo, bOverWrite );

				elm.Value = maybePathTo;
				MigrateRegistryUtility.WriteRegistry( ctx, elm, regEntry );
			}
			catch( Exception ex ) {
				ExceptionHandlerUtility.HandleSysException( ctx, ex );
			}
		}

		public static void SimpleFileCopyMigrate( ZaldeLixMigrateContext ctx, string fileFrom, ZaldeLixVer fromVer, ZaldeLixVer toVer, bool bOverWrite ) {
			string maybePathTo = MigrateFileUtility.GetCorrespondingFilePathOfCurrentVer( ctx, fileFrom, fromVer, toVer );
			if( string.IsNullOrEmpty( maybePathTo ) ) {
				return;
			}

			SimpleFileCopyMigrate( fileFrom, maybePathTo, bOverWrite );
		}

		/// <summary>
		/// Does nothing, silently, when the source file is missing or the target has no directory
		/// part.
		/// </summary>
		public static void SimpleFileCopyMigrate( string fileFrom, string fileTo, bool bOverWrite ) {
			//make sure that fromVer file is ready
			if( !File.Exists( fileFrom ) ) {
				return;
			}

			string folderTo = Path.GetDirectoryName( fileTo );
			if( string.IsNullOrEmpty( folderTo ) ) {
				return;
			}

			CopyFile( fileFrom, fileTo, bOverWrite );
		}

		/// <summary>
		/// Returns null, not an empty array, when the folder is absent; searchExt is a
		/// Directory.GetFiles pattern such as "*.ztc".
		/// </summary>
		public static string[] SearchFileByExtName( string searchPath, string searchExt, SearchOption so ) {
			if( System.IO.Directory.Exists( searchPath ) ) {
				return System.IO.Directory.GetFiles( searchPath, searchExt, so );
			}

			return null;
		}

		public static void CreateDirectory( string path )
		{
			// Any validation failure becomes IligelDirectoryNameException, whatever its original
			// type.
			try {
				ZwWinBase.FileSystem.Path.ValidatePath( path );
			}
			catch( Exception ex ) {
				throw new IligelDirectoryNameException( path ) ;
			}

			// PathTooLongException and DirectoryNotFoundException derive from IOException, so they
			// are caught before the general IOException clause.
			try {
				if( !System.IO.Directory.Exists( path ) ) {
					System.IO.Directory.CreateDirectory( path );
				}
			}
			catch( UnauthorizedAccessException ex ) {
				throw new UnauthorizedAccessDirectoryException( path );
			}
			catch( System.IO.PathTooLongException ex ) {
				throw new IligelDirectoryNameException( path );
			}
			catch( System.IO.DirectoryNotFoundException ex ) {
				// Reports the first three characters as the device, e.g. "E:\" for "E:\Data\x".
				throw new StorageDeviceHasBeenRemovedException( path.Substring( 0, 3 ) );
			}
			catch( NotSupportedException ex ) {
				throw new IligelDirectoryNameException( path );
			}
			catch( System.IO.IOException ex ) {
				throw new AccessReadonlyDirectoryException( path );
			}
		}

		/// <summary>
		/// Returns without copying when either path is empty, when both name the same file ignoring
		/// case, or when dest has no directory part. An existing dest with bOverwrite false raises
		/// FileNotOverwirteException; otherwise a missing destination folder is created before
		/// File.Copy.
		/// </summary>
		public static void CopyFile( string source, string dest, bool bOverwrite ) {
			try {
				if( string.IsNullOrEmpty( source ) || string.IsNullOrEmpty( dest ) ) {
					return;
				}

				if( source.Equals( dest, StringComparison.CurrentCultureIgnoreCase ) ) {
					return;
				}

				string destDir = Path.GetDirectoryName( dest );
				if( string.IsNullOrEmpty( destDir ) ) {
					return;
				}

				if( System.IO.File.Exists( dest ) ) {
					if( !bOverwrite ) {
						throw new FileNotOverwirteException( dest );
					}
				}
				else if( !System.IO.Directory.Exists( destDir ) ) {
					System.IO.Directory.CreateDirectory( destDir );
				}

				System.IO.File.Copy( source, dest, bOverwrite );
			}
			catch( UnauthorizedAccessException ex ) {
				// ArgumentNullException is caught ahead of the ArgumentException it derives from,
				// and FileNotFound and DirectoryNotFound ahead of IOException, so each keeps its
				// specific mapping.
				throw new UnauthorizedAccessDirectoryException( dest );
			}
			catch( ArgumentNullException ex ) {
				throw new InvalidArgException( "", "", "source file name or target file name is null" );
			}
			catch( System.IO.PathTooLongException ex ) {
				throw new InvalidFileNameException( source );
			}
			catch( System.IO.DirectoryNotFoundException ex ) {
				throw new DirectoryAccessFailException( Path.GetDirectoryName( dest ) );
			}
			catch( System.IO.FileNotFoundException ex ) {
				throw new FileNotExistsException( "", "", source );
			}
			catch( System.IO.IOException ex ) {
				throw new SystemExceptionCarrier( "", "", FaultLevel.SystemRefused, ex );
			}
			catch( NotSupportedException ex ) {
				throw new SystemExceptionCarrier( "", "", FaultLevel.SystemRefused, ex );
			}
			catch( ArgumentException ex ) {
				throw new SystemExceptionCarrier( "", "", FaultLevel.SystemRefused, ex );
			}
		}
	}
}
