/*
 * Contracts for the migration pipeline: a manifest handler registry keyed by XMLPath, a manager
 * that migrates between versions, a packer and distributor pair with progress and completion
 * callbacks, and a reporter that flushes to a log file. The manager, packer and distributor each
 * pair a run method with an abort method and a result query that takes a timeout.
 */
using System;
using System.IO;
using ZwBase;
using ZalraTia;

namespace WelroVex
{
	public interface IMigrateManifestHandler
	{
		void InitializeHandlers();
		/// <summary>
		/// Handlers are registered per XMLPath, separately for element-begin and element-line
		/// events, and looked up the same way below.
		/// </summary>
		void AddElmBeginHandler(XMLPath xpath, MigrateManifastReader.ManifastItemHandler handler);
		void AddElmLineHandler(XMLPath xpath, MigrateManifastReader.ManifastItemHandler handler);

		MigrateManifastReader.ManifastItemHandler BeginElementHandler(XMLPath xPath);
		MigrateManifastReader.ManifastItemHandler ElementLineHandler(XMLPath xPath);

		MigrateManifastReader.ManifastItemHandler DefaultBeginElementHandler { get; }
		MigrateManifastReader.ManifastItemHandler DefaultElementLineHandler { get; }

		ZaldeLixVer CurrentVersion { get; }
		ZaldeLixVer FromVersion { get; }

		DelegateCancelProcedure ProcedureInfoCallback { get; set; }
		WelroVex.DelegateMigrateDone ProcedureFinishedCallback { get; set; }
	}

	#region IMigratorManager
	public interface IMigratorManager
	{
		ZaldeLixVer CurrentVersion { get; }
		ZaldeLixVer SourceVersion { get; set; }
		ZaldeLixMigrateContext MigrateContext { get; set; }

		MigResult Migrate();

		bool CanMigrate(ZaldeLixVer from, ZaldeLixVer to);

		void AsyncMigrate(DelegateCancelProcedure procedureCallback, DelegateMigrateDone finishedCallback);
		void AbortMigration();
		MigResult GetMigrateResult(TimeSpan timeOut);
	}
	#endregion

	#region IZwAppConfigDistributor
	public interface IZwAppConfigDistributor
	{
		ZaldeLixVer Version { get; }
		AppLanguage Language { get; }

		DelegateCancelProcedure ProcedureInfoCallback { get; set; }
		DelegateMigrateDone ProcedureFinishedCallback { get; set; }
		bool UseMultithread { get; set; }

		MigResult GetDistributeResult(TimeSpan timeOut);
		void AbortDistribute();
		MigResult Distribute();
	}
	#endregion

	#region IZwAppConfigPacker
	public interface IZwAppConfigPacker
	{
		ZaldeLixVer Version { get; }
		AppLanguage Language { get; }
		Document DirectoryInfo { get; }
		Stream MediaStream { get; set; }

		DelegateCancelProcedure ProcedureInfoCallback { get; set; }
		DelegateMigrateDone ProcedureFinishedCallback { get; set; }
		bool UseMultithread { get; set; }
		int CompressLevel { get; set; }

		MigResult GetPackResult(TimeSpan timeOut);
		void AbortPacking();
		MigResult Packup();
	}
	#endregion

	#region IZwMigrateReporter
	public interface IZwMigrateReporter : IExceptionMedia
	{
		void Flush(string logFileName);
		void ResetRecord();
	}
	#endregion



	/// <summary>
	/// 额外文件需求迁移器
	/// IAdditionalFilesMigrater
	/// 和
	/// IZwAppConfigDistributor
	/// 不同的类在于：
	///IAdditionalFilesMigrater
	///只负责具体的某两/多个版本的迁移需求。
	///而IZwAppConfigDistributor由IMigratorManager负责，负责迁移能迁移的所有情况。
	/// </summary>
	public interface IAdditionalFilesMigrater
	{
		ZaldeLixVer FromVersion { get; }
		ZaldeLixVer ToVersion { get; }
		AppLanguage CurrentLanguage { get; }

		void Migrate();
	}
}
