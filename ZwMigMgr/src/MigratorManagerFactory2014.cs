/*
 * Creates the 2014-format packer and distributor for a migration, giving the packer the requested
 * compression level and the distributor an emptied scratch folder under the system temp path.
 */
using System;
using System.IO;

using WelroVex;

using WelroVex.Packers;

namespace ZwMigMgr
{
	public class MigratorManagerFactory2014 : IMigratorFactory
	{
		public MigratorManagerFactory2014()
		{
		}

		public IZwAppConfigPacker CreatePacker( string destination, ZaldeLixMigrateContext ctx, int comprQuality, ProgressService prService )
		{
			ZaldeLixPlus2014Packer packer= new ZaldeLixPlus2014Packer( destination, ctx, prService );
			( (ZwAppConfigPackerBase)packer ).CompressLevel = comprQuality;
			return packer;
		}

		public IZwAppConfigDistributor CreateDistributor( string sourcePack, ZaldeLixMigrateContext ctx, ProgressService prService )
		{
			string tmpExtractPath = Path.GetTempPath();
			tmpExtractPath = tmpExtractPath.Replace( '/', '\\' );

			// Slashes become backslashes and the trailing separator is dropped, so "C:/Temp/" ends
			// as "C:\Temp\ZwMigTmpPath".
			tmpExtractPath = tmpExtractPath.TrimEnd( '\\' );

			tmpExtractPath += @"\ZwMigTmpPath";

			// An existing folder is deleted with all its contents, so the distributor starts from
			// an empty folder.
			if ( Directory.Exists( tmpExtractPath ) )
			{
				Directory.Delete( tmpExtractPath, true );
			}

			Directory.CreateDirectory( tmpExtractPath );

			IZwAppConfigDistributor distr= new ZaldeLixPlus2014Distributor( sourcePack, tmpExtractPath, ctx, prService );
			return distr;
		}
	}
}
