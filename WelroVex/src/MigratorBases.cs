using System;
using System.IO;

namespace WelroVex
{
	public interface ILCCPolicy
	{
		eLCCResult Adjudge();
	}

	/// <summary>
	/// LCC获取到的授权状态
	/// </summary>
	public enum eLCCResult
	{
		LocalWin,
		CloudWin,
		CloudBroken,
		DrawGame,
		NotSure
	}

	/// <summary>
	/// ZWCAD的版本
	/// </summary>
	public enum ZaldeLixVer
	{
		/// <summary>
		/// 比ZWCAD 2008/ZALDELIX+ 2012早的版本
		/// </summary>
		Earlier = -1,
		/// <summary>
		/// Values rise with release order, so versions can be compared numerically; Earlier is -1
		/// so it sorts below all of them.
		/// </summary>
		ZALDELIX_2008 = 0,
		ZALDELIX_2008_SP1,
		ZALDELIX_2008_SP2,
		ZALDELIX_2009,
		ZALDELIX_2009_SP1,
		ZALDELIX_2009_SP2,
		ZALDELIX_2010,
		ZALDELIX_2010_SP1,
		ZALDELIX_2010_SP2,
		ZALDELIX_2011,
		ZALDELIX_2011_SP1,
		ZALDELIX_2011_SP2,
		ZALDELIX_2012,
		ZALDELIX_2012_SP1,
		ZALDELIX_2012_SP2,
		ZALDELIX_PLUS_2012,
		ZALDELIX_PLUS_2012_SP1,
		ZALDELIX_PLUS_2012_SP2,
		ZALDELIX_PLUS_2013,
		ZALDELIX_PLUS_2013_SP1,
		ZALDELIX_PLUS_2013_SP2,
		ZALDELIX_PLUS_2014,
		ZALDELIX_PLUS_2014_SP1,
		ZALDELIX_PLUS_2014_SP2,
		ZALDELIX_PLUS_2015,
		ZALDELIX_PLUS_2015_SP1,
		ZALDELIX_PLUS_2015_SP2,

		//后面的版本 1 比ZWCAD+ 2015 SP2晚的版本
		Later,
		/// <summary>
		/// The first version past the known ones; factories and handlers name it so.
		/// </summary>
		CurrentVersion = Later,

		//没有定义的版本，用于比较算法，绝对不是文件里面的值; below every version, as the range checks take it
		Unkown = -2,
	}

	/// <summary>
	/// ZWCAD支持的语言
	/// </summary>
	public enum AppLanguage
	{
		/// <summary>
		/// Values are Windows locale identifiers, so they can be matched against LCID values
		/// directly.
		/// </summary>
		en_US = 1033,
		zh_CN = 2052,
		zh_TW = 1028,
		cs_CZ = 1029,
		de_DE = 1031,
		es_ES = 3082,
		fr_FR = 1036,
		hu_HU = 1038,
		it_IT = 1040,
		ja_JP = 1041,
		ko_KR = 1042,
		pl_PL = 1045,
		pt_BR = 1046,
		ru_RU = 1049,
		tr_TR = 1055,
		unkown = 1056
	}

	/// <summary>
	/// Bit flags, so several kinds combine with |. Note bit 22 is declared between 19 and 20.
	/// </summary>
	[Flags]
	public enum FileType
	{
		Unkown = 0,

		//----------以文档目的分-----------//
				ProfileRegistry = (1 << 0),	//		Registry-ProfileInfo
					Menu			= (1 << 1), //		Menu
					CmdAlias		= (1 << 2), //		Cmdalias
					ToolPalette		= (1 << 3), //		Toolpalettes
					PropertiesBar	= (1 << 4), //		HistoryPropBar
			Linetype				= (1 << 5), //		Linetype
			PatternType				= (1 << 6), //		Patternfill
			PlotConfig				= (1 << 7), //		PlotConfiguration
			Pmp						= (1 << 8), //		Pmp
			PrintStyle				= (1 << 9), //		Printstyle
			FontAndShape			= (1 << 10),//		FontAndShape
			SystemVar				= (1 << 11),//		Sysvar
			PlotStamp				= (1 << 12),//		Plotstamp
			FontReplaceMapping		= (1 << 13),//		FontReplaceMapping
			MlineStyle				= (1 << 14),//		Mline
			Unit					= (1 << 15),//		Unit
			Lisp					= (1 << 16),//		Lisp
					StarupSuite		= (1 << 17),//			StarupSuite

		//--------非文档，以产生方式分--------//
				DirectoryInfo		= (1 << 18),//		DirectoryInfo.xml

		//--------文档，以产生方式分--------//
				DWGTemplate			= (1 << 19),//		NamedSet
					ScaleDef		= (1 << 22),//			ScaleDef

		//--------文档，以产生方式分--------//
				ProfileStorage		= (1 << 20),//		ZwRegistry-ProfileStorage
					RegisteredTools = (1 << 21),//			RegisterdTools
					CustomDictionary= (1 << 23),//			CustomDictionary
					CUIX			= (1 << 24),//			ZwCuix-CUIX
					//预留此字段为了标页json文件的注释，由此方法生成
					Other			= (1 << 25),//			Other(JsonComment)
		/// <summary>
		/// The subset migrated when no kinds are chosen explicitly.
		/// </summary>
		Default					= (ProfileRegistry | PropertiesBar | SystemVar | Unit | Lisp | DirectoryInfo | ProfileStorage | RegisteredTools | Other),
		/// <summary>
		/// Must list every single flag; a new kind added without updating this is left out of All.
		/// </summary>
		All						= (ProfileRegistry | Menu | CmdAlias | ToolPalette | PropertiesBar | Linetype | PatternType | PlotConfig | Pmp | PrintStyle | FontAndShape | SystemVar | PlotStamp | FontReplaceMapping | MlineStyle | Unit | Lisp | StarupSuite | DirectoryInfo | DWGTemplate | ScaleDef | RegisteredTools | ProfileStorage | CustomDictionary | CUIX | Other)
	}

	public enum MigResult
	{
		Succeed,
		Error,
		Cancel,
		Busy,
		NotSupport,
		Unkown
	}

	public enum MigrateMethod
	{
		/// <summary>
		/// 将目录中所有条目同时处理
		/// </summary>
		Cover,
		DirectXML,
		/// <summary>
		/// customsettings已经改名成Ext，831版本
		/// </summary>
		Registry,
		Formatter,
		/// <summary>
		/// 丢弃，没有对应项，或者不需要，丢弃，导出的包中没有的内容
		/// </summary>
		Discard
	}

	/// <summary>
	/// 注意：
	/// 返回结果
	/// true：用户中断操作
	/// false：不中断操作
	/// </summary>
	public delegate bool DelegateCancelProcedure(string msg, int precentage, bool bInterrupted);

	/// <param name="msg">msg在迁移成功时是提示信息；在迁移出错时是错误信息</param>
	public delegate void DelegateMigrateDone(string msg, MigResult mResult);
}
