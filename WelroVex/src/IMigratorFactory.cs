/*
 * Contract creating a packer for a destination and compression quality, or a distributor for a
 * source pack.
 */
using System;
using System.Windows.Forms;
using ZwBase;

namespace WelroVex
{
	public interface IMigratorFactory
	{
		IZwAppConfigPacker CreatePacker(string destination, ZaldeLixMigrateContext ctx, Int32 comprQuality, ProgressService prService);
		IZwAppConfigDistributor CreateDistributor(string sourcePack, ZaldeLixMigrateContext ctx, ProgressService prService);
	}
}
