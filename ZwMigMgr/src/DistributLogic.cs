/*
 * Restores an application's configuration from a migration package already unpacked into the
 * distributor's TempPath. GetDirectoryInfo reads the package's directory-info XML, checks its
 * format version, product version and language, and stores the source machine's folder paths and
 * user name on the distributor. BuildReplacePair maps each of those original folders to this
 * machine's equivalent in distributor.ReplaceRecord, which ReplaceUserPath and ReplacePath then
 * use to rewrite document values and file paths. The copy methods find each packed file under
 * TempPath, create its target directory (falling back to a relocation or support path), copy it,
 * and send failures to the distributor's HandleZwException or HandleSysException. BuildReplacePair
 * reads the Original* properties, so GetDirectoryInfo has to fill them first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Globalization;

namespace ZwMigMgr
{
	using ZwBase;
	using ZalraTia;
	using Microsoft.Win32;
	using WelroVex;
	using WelroVex.Distributor;
	using ZwWinBase.FileSystem;
	using ZwWinBase;
	using Encoding = System.Text.Encoding;

	#region --分配器逻辑--
	/// <summary>
	/// Holds no per-run state except the shared encoding cache; everything else is read from or
	/// written to the distributor passed into each method.
	/// </summary>
	internal static class DistributLogic
	{
		/// <summary>
		/// 配置文件为压缩文件的分配器逻辑
		/// </summary>

		#region --配置分发器专有方法--

		/// <summary>
		/// 获取文件编码
		/// </summary>
		/// <param name="elm"></param>
		/// <returns></returns>
		public static Encoding GetEncodingFromDirInfo(Element elm)
		{
			// The element must carry two non-empty attributes: the encoding's ToString text and
			// its EncodingName. A missing or empty attribute throws InvalidInputPackException. A
			// well-formed pair that matches no installed encoding throws the separate
			// InsignificantInvalidInputPackException.
			if (elm.Attributs == null)
				throw new InvalidInputPackException("missing file encoding information");

			if (!elm.Attributs.ContainsKey(MigrateConstant.sSourceDataEncodingName))
				throw new InvalidInputPackException("missing file encoding information");

			string encodingString = elm.Attributs[MigrateConstant.sSourceDataEncodingName];

			if (string.IsNullOrEmpty(encodingString))
				throw new InvalidInputPackException("missing file encoding information");

			if (!elm.Attributs.ContainsKey(MigrateConstant.sSourceDataEncodingNameName))
				throw new InvalidInputPackException("missing file encoding information");

			string encodingName = elm.Attributs[MigrateConstant.sSourceDataEncodingNameName];

			if (string.IsNullOrEmpty(encodingName))
				throw new InvalidInputPackException("missing file encoding information");

			// The list of installed encodings is built on the first call and reused by every later
			// call through the static field.
			if (sAllEncodings == null)
			{
				EncodingInfo[] encodingInfos = Encoding.GetEncodings();
				sAllEncodings = new Encoding[encodingInfos.Length];
				for (int i = 0; i < encodingInfos.Length; i++)
					sAllEncodings[i] = encodingInfos[i].GetEncoding();
			}

			foreach (var encoding in sAllEncodings)
			{
				// Both strings must be equal by ordinal comparison. Encoding.ToString is not
				// specific to one encoding, so EncodingName is what tells two candidates apart,
				// and together they select a single entry.
				if (encoding.ToString() == encodingString && encoding.EncodingName == encodingName)
					return encoding;
			}

			throw new InsignificantInvalidInputPackException("unrecognized file encoding");
		}

		/// <summary>
		/// 获取子目录信息
		/// </summary>
		/// <returns></returns>
		public static Document GetDirectoryInfo(ZwAppConfigZipFileDistributorBase distributor)
		{
			// A null distributor yields null instead of an exception, so callers have to check the
			// result.
			if (distributor == null)
				return null;

			Document dirDoc = new Document(new ZalraTiaWin.ValidatorFactory());

			// The XML path is TempPath with the entry name appended as plain text, with no
			// separator added between them.
			using (ZalraTiaWin.XMLFileDeserializer deserializer = new ZalraTiaWin.XMLFileDeserializer(distributor.TempPath + MigrateConstant.sDirectoryInfoXMLEntry))
				dirDoc.Deserialize(deserializer);

			Element dirInfoElement = dirDoc.Root;
			if (dirInfoElement == null || dirInfoElement.Attributs == null)
				throw new InvalidInputPackException("unrecognized data");

			//判断数据版本号
			if (!dirInfoElement.Attributs.ContainsKey(MigrateConstant.sDirInfoVerName))
				throw new DirectoryInfoVersionException();

			string dirInfoVersionString = dirInfoElement.Attributs[MigrateConstant.sDirInfoVerName];

			// Only the exact string "0.1" is accepted. Any other value, including one differing
			// only in whitespace, throws DirectoryInfoVersionException.
			if (string.IsNullOrEmpty(dirInfoVersionString) || dirInfoVersionString != "0.1")
				throw new DirectoryInfoVersionException();

			//判断适用环境
			if (!dirInfoElement.Attributs.ContainsKey(MigrateConstant.sMigrateBetweenName))
				throw new InvalidInputPackException(string.Format("this package is not for \"{0} {1}\"", MigrateVersioning.sVersionDispNames[(int)distributor.Version], distributor.Language.ToString()));

			string migrateBetweenString = dirInfoElement.Attributs[MigrateConstant.sMigrateBetweenName];

			// The package must have been made for migration between identical versions. Only the
			// literal "SameVersion" passes.
			if (string.IsNullOrEmpty(migrateBetweenString) || migrateBetweenString != "SameVersion")
				throw new InvalidInputPackException(string.Format("this package is not for \"{0} {1}\"", MigrateVersioning.sVersionDispNames[(int)distributor.Version], distributor.Language.ToString()));

			if (!dirInfoElement.Attributs.ContainsKey(MigrateConstant.sAppVerName))
				throw new InvalidInputPackException(string.Format("unrecognized product version"));

			if (!dirInfoElement.Attributs.ContainsKey(MigrateConstant.sAppLangName))
				throw new InvalidInputPackException(string.Format("unrecognized product version"));

			string appVersString = dirInfoElement.Attributs[MigrateConstant.sAppVerName];
			string appLangString = dirInfoElement.Attributs[MigrateConstant.sAppLangName];

			if (string.IsNullOrEmpty(appVersString) || string.IsNullOrEmpty(appLangString))
				throw new InvalidInputPackException(string.Format("unrecognized product version"));

			// These initial values are never used; if either parse fails, the method throws before
			// reaching the comparison.
			ZaldeLixVer appVer = ZaldeLixVer.Unkown;
			AppLanguage appLang = AppLanguage.zh_CN;

			// Enum.TryParse is case-sensitive here. The language must equal the distributor's
			// exactly, but the version is compared through sVersionRegNames, so two enum values
			// that share a registry name count as the same product.
			if (!Enum.TryParse<ZaldeLixVer>(appVersString, out appVer) || !Enum.TryParse<AppLanguage>(appLangString, out appLang))
				throw new InvalidInputPackException(string.Format("unrecognized product version"));

			//添加排它性判断兼容不同大小写的语言标志
			if (appLang != distributor.Language || MigrateVersioning.sVersionRegNames[(int)appVer] != MigrateVersioning.sVersionRegNames[(int)distributor.Version])
				throw new InvalidInputPackException(string.Format("this pack is not for \"{0} {1}\"", MigrateVersioning.sVersionDispNames[(int)distributor.Version], distributor.Language.ToString()));

			//读取原始信息

			//Roaming根目录
			if (!dirInfoElement.Attributs.ContainsKey(MigrateConstant.sPackerRoamingName))
				throw new InvalidInputPackException("missing roaming path");

			// This path and the six values after it all follow the same rule: the attribute must
			// exist and be non-empty, otherwise the method throws, and the value is stored on the
			// distributor exactly as written in the package. These values later become the keys of
			// ReplaceRecord.
			distributor.OriginalRoaming = dirInfoElement.Attributs[MigrateConstant.sPackerRoamingName];

			if (string.IsNullOrEmpty(distributor.OriginalRoaming))
				throw new InvalidInputPackException("missing roaming path");

			//Local根目录
			if (!dirInfoElement.Attributs.ContainsKey(MigrateConstant.sPackerLocalName))
				throw new InvalidInputPackException("missing local path");

			distributor.OriginalLocal = dirInfoElement.Attributs[MigrateConstant.sPackerLocalName];

			if (string.IsNullOrEmpty(distributor.OriginalLocal))
				throw new InvalidInputPackException("missing local path");

			//临时目录

			if (!dirInfoElement.Attributs.ContainsKey(MigrateConstant.sPackerTempName))
				throw new InvalidInputPackException("missing temp path");

			distributor.OriginalTemp = dirInfoElement.Attributs[MigrateConstant.sPackerTempName];

			if (string.IsNullOrEmpty(distributor.OriginalTemp))
				throw new InvalidInputPackException("missing temp path");

			//桌面目录

			if (!dirInfoElement.Attributs.ContainsKey(MigrateConstant.sPackerDesktopName))
				throw new InvalidInputPackException("missing desktop path");

			distributor.OriginalDesktop = dirInfoElement.Attributs[MigrateConstant.sPackerDesktopName];

			if (string.IsNullOrEmpty(distributor.OriginalDesktop))
				throw new InvalidInputPackException("missing desktop path");

			if (!dirInfoElement.Attributs.ContainsKey(MigrateConstant.sPackerMyDocuments))
				throw new InvalidInputPackException("missing my documents path");

			distributor.OriginalMyDocuments = dirInfoElement.Attributs[MigrateConstant.sPackerMyDocuments];

			if (string.IsNullOrEmpty(distributor.OriginalMyDocuments))
				throw new InvalidInputPackException("missing my documents path");

			//用户名
			if (!dirInfoElement.Attributs.ContainsKey(MigrateConstant.sPackerUserName))
				throw new InvalidInputPackException("missing user name");

			distributor.OriginalUserName = dirInfoElement.Attributs[MigrateConstant.sPackerUserName];

			if (string.IsNullOrEmpty(distributor.OriginalUserName))
				throw new InvalidInputPackException("missing user name");

			//Install根目录
			if (!dirInfoElement.Attributs.ContainsKey(MigrateConstant.sPackerZaldeLixInstallPath))
				throw new InvalidInputPackException("missing install path");

			distributor.OriginalInstallPath = dirInfoElement.Attributs[MigrateConstant.sPackerZaldeLixInstallPath];

			if (string.IsNullOrEmpty(distributor.OriginalInstallPath))
				throw new InvalidInputPackException("missing install path");

			// The caller receives the parsed document; the distributor already holds all the
			// original paths it needs.
			return dirDoc;
		}

		/// <summary>
		/// 构造路径替换对
		/// </summary>
		/// <param name="distributor"></param>
		public static void BuildReplacePair(ZwAppConfigZipFileDistributorBase distributor)
		{
			// A null distributor is ignored rather than reported.
			if (distributor == null)
				return;

			// The map is built only once per distributor. If ReplaceRecord already exists, nothing
			// is rebuilt, even if the Original* values have changed since.
			if (distributor.ReplaceRecord == null)
			{
				distributor.ReplaceRecord = new Dictionary<string, string>();
				//Roaming
				string currentRoamingFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.None);
				// Each current folder is normalised to backslashes with no trailing separator, so
				// it can be compared with the stored original. For example, original
				// "C:\Users\a\AppData\Roaming" against current "D:\Users\b\AppData\Roaming" adds
				// that pair. Equal paths, ignoring case, add nothing. If two original folders are
				// the same string and both differ from their current folders, Dictionary.Add
				// throws on the duplicate key.
				currentRoamingFolder = currentRoamingFolder.Replace('/', '\\');
				currentRoamingFolder = currentRoamingFolder.TrimEnd('\\');

				if (!currentRoamingFolder.Equals(distributor.OriginalRoaming, StringComparison.CurrentCultureIgnoreCase))
					distributor.ReplaceRecord.Add(distributor.OriginalRoaming, currentRoamingFolder);

				//Local
				string currentLocalFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.None);
				currentLocalFolder = currentLocalFolder.Replace('/', '\\');
				currentLocalFolder = currentLocalFolder.TrimEnd('\\');

				if (!currentLocalFolder.Equals(distributor.OriginalLocal, StringComparison.CurrentCultureIgnoreCase))
					distributor.ReplaceRecord.Add(distributor.OriginalLocal, currentLocalFolder);

				//Temp
				string currentTemp = System.IO.Path.GetTempPath();
				currentTemp = currentTemp.Replace('/', '\\');
				currentTemp = currentTemp.TrimEnd('\\');

				if (!currentTemp.Equals(distributor.OriginalTemp, StringComparison.CurrentCultureIgnoreCase))
					distributor.ReplaceRecord.Add(distributor.OriginalTemp, currentTemp);

				//Desktop

				string currentDesktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.None);
				currentDesktop = currentDesktop.Replace('/', '\\');
				currentDesktop = currentDesktop.TrimEnd('\\');

				if (!currentDesktop.Equals(distributor.OriginalDesktop, StringComparison.CurrentCultureIgnoreCase))
					distributor.ReplaceRecord.Add(distributor.OriginalDesktop, currentDesktop);

				//My Documents
				string currentMyDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.None);
				currentMyDocuments = currentMyDocuments.Replace('/', '\\');
				currentMyDocuments = currentMyDocuments.TrimEnd('\\');

				if (!currentMyDocuments.Equals(distributor.OriginalMyDocuments, StringComparison.CurrentCultureIgnoreCase))
					distributor.ReplaceRecord.Add(distributor.OriginalMyDocuments, currentMyDocuments);
				//Roamaler根目录
				string currentRoamaler = distributor.MigrateContext.ZaldeLixProductInstallPath(distributor.Version, distributor.Language, false);
				// The current install folder must exist and contain zaldelix.exe. Otherwise
				// MissingApplicationInstallPathException is thrown, naming the product's display
				// name, or the fixed text "ZALDELIX+" when no product info is found.
				if (string.IsNullOrEmpty(currentRoamaler) || !System.IO.Directory.Exists(currentRoamaler) || !System.IO.File.Exists(currentRoamaler + "\\" + "zaldelix.exe"))
				{
					ZaldeLixMigrateContext.BasicProductInfo pInfo = distributor.MigrateContext.ZaldeLixProductInfo(distributor.Version, distributor.Language);
					if (pInfo == null)
						throw new MissingApplicationInstallPathException("ZALDELIX+");
					else
						throw new MissingApplicationInstallPathException(pInfo.displayName);
				}

				currentRoamaler = currentRoamaler.Replace('/', '\\');
				currentRoamaler = currentRoamaler.TrimEnd('\\');

				// After the install-path pair, the %RoamableRootFolder% token is always added,
				// mapped to this machine's config-files root. It is added even when every folder
				// pair matched.
				if (!currentRoamaler.Equals(distributor.OriginalInstallPath, StringComparison.CurrentCultureIgnoreCase))
					distributor.ReplaceRecord.Add(distributor.OriginalInstallPath, currentRoamaler);

				//RoamableRootFolder

				//设置准备替换的头
				distributor.ReplaceRecord.Add("%RoamableRootFolder%", distributor.MigrateContext.ZaldeLixConfigFilesRoot(distributor.Version, distributor.Language, false));
			}
		}

		/// <summary>
		/// 对配置文档替换用户名
		/// </summary>
		/// <param name="profDoc"></param>
		public static void ReplaceUserPath(ZwAppConfigZipFileDistributorBase distributor, Document profDoc)
		{
			// Both arguments are required; a null argument throws LogicalException rather than
			// returning quietly.
			if (distributor == null)
				throw new LogicalException("ZwMigMgr.DistributLogic", "ReplaceUserPath", "null distributor");

			if (profDoc == null)
				throw new LogicalException("ZwMigMgr.DistributLogic", "ReplaceUserPath", "null profDoc");

			// Builds the map if it does not exist yet, so this method works on a fresh distributor
			// once GetDirectoryInfo has run.
			BuildReplacePair(distributor);

			// When every folder already matches this machine, no element is touched.
			if (distributor.ReplaceRecord.Count <= 0)
				return;

			// Pairs are applied in dictionary enumeration order, and each pair works on the values
			// left by the earlier pairs.
			foreach (var pair in distributor.ReplaceRecord)
			{
				// SearchElements narrows the work to elements whose Value matches the key under
				// the fuzzy policy. The exact, case-insensitive occurrences are then found by the
				// loop below.
				Element[] matchedElements = profDoc.SearchElements(Element.Fields.Value, null, pair.Key, SearchPolicy.SearchMethod.Fuzzy, true, false);
				if (matchedElements == null)
					continue;

				int strLen = pair.Key.Length;

				foreach (var element in matchedElements)
				{
					if (element == null || string.IsNullOrEmpty(element.Value))
						continue;

					string elementValue = element.Value;

					int get;
					int start = 0;
					// Every occurrence is replaced, not just a prefix. The search resumes after
					// the inserted text, so a replacement that contains its own key is not scanned
					// again. Example: key "C:\A", value "D:\B", input "C:\A;C:\A\x": the first
					// match at 0 gives "D:\B;C:\A\x" and scanning resumes at 4, so the second copy
					// is replaced as well.
					while ((get = elementValue.IndexOf(pair.Key, start, StringComparison.CurrentCultureIgnoreCase)) >= 0)
					{
						elementValue = elementValue.Remove(get, strLen);
						elementValue = elementValue.Insert(get, pair.Value);
						start = get + (pair.Value ?? string.Empty).Length;
					}

					element.Value = elementValue;
				}
			}
		}

		/// <summary>
		/// Plain-string version of the same whole-string replacement. A null map or an empty string
		/// returns the input unchanged. DecompressDirectBin uses it to turn a packed logical path
		/// into this machine's target path.
		/// </summary>
		public static string ReplaceUserPath(Dictionary<string, string> repDic, string str)
		{
			if (string.IsNullOrEmpty(str) || repDic == null)
				return str;

			foreach (var pair in repDic)
			{
				int strLen = pair.Key.Length;
				int get;
				int start = 0;

				while ((get = str.IndexOf(pair.Key, start, StringComparison.CurrentCultureIgnoreCase)) >= 0)
				{
					str = str.Remove(get, strLen);
					str = str.Insert(get, pair.Value);
					start = get + (pair.Value ?? string.Empty).Length;
				}
			}
			return str;
		}

		/// <summary>
		/// 转换信息条目
		/// </summary>
		/// <param name="entry"></param>
		/// <returns></returns>
		public static string ConvertEntry(string entry)
		{
			// Turns an absolute logical path into a path relative to the temp folder. It removes
			// only the first colon, turns forward slashes into backslashes and trims backslashes
			// from both ends. For example, "C:/Prog/x.dat" becomes "C\Prog\x.dat". An empty entry
			// throws.
			if (string.IsNullOrEmpty(entry))
				throw new InvalidInputPackException("null entry name");

			int get = entry.IndexOf(':');

			if (get >= 0)
				entry = entry.Remove(get, 1);

			entry = entry.Replace('/', '\\');

			return entry.Trim('\\');
		}

		#endregion

		#region --基本分配方法--

		/// <summary>
		/// 解封直接复制的二进制配置文件
		/// </summary>
		/// <param name="elm"></param>
		public static void DecompressDirectBin(ZwAppConfigZipFileDistributorBase distributor, Element elm, bool bOverwrite)
		{
			// A null distributor returns silently; a missing element or attribute set throws.
			if (distributor == null)
				return;

			if (elm == null || elm.Attributs == null)
				throw new InvalidInputPackException("missing menu file directory information");

			// 获取定位位置
			string logicalPath = distributor.GetEntryNameFromDirInfo(elm);

			// 解压文件至临时文件
			string sourceFilePath = distributor.TempPath + DistributLogic.ConvertEntry(logicalPath);

			// The packed copy is read from TempPath plus the converted entry, for example TempPath
			// + "C\Prog\a.dat". If that file is absent, FileNotExistsException is thrown before
			// any target is touched.
			if (!System.IO.File.Exists(sourceFilePath))
				throw new FileNotExistsException("ZwMigMgr.DistributLogic", "DecompressDirectBin", sourceFilePath);

			//对路径进行替换
			//被替换之后不可能有路径结尾符
			string targetPath = ReplaceUserPath(distributor.ReplaceRecord, logicalPath);

			// The target is the logical path with the folder map applied. An existing target with
			// bOverwrite false throws FileNotOverwirteException.
			if (System.IO.File.Exists(targetPath))
			{
				if (!bOverwrite)
					throw new FileNotOverwirteException(targetPath);
			}
			else
			{
				// For a new target, only the parent directory is created. A FileSystemException
				// from that step is passed to HandleZwException, and the copy below is still
				// attempted.
				try
				{
					string dirPath = System.IO.Path.GetDirectoryName(targetPath);
					ZwWinBase.FileSystem.Path.CreateDirectory(dirPath);
				}
				catch (FileSystemException fex)
				{
					distributor.HandleZwException(fex);
				}
			}

			// 原样拷贝
			ZwWinBase.FileSystem.File.Copy(sourceFilePath, targetPath, bOverwrite);
		}

		/// <summary>
		/// 单文件配置二进制文件
		/// </summary>
		/// <param name="distributor"></param>
		/// <param name="elm"></param>
		public static void ConfigSingleDirectBinFiles(ZwAppConfigZipFileDistributorBase distributor, Element elm, bool bOverwrite)
		{
			// Every exception from the single-file copy goes to HandleSysException. Callers
			// therefore never see it, and a loop over many files keeps going.
			try
			{
				DistributLogic.DecompressDirectBin(distributor, elm, bOverwrite);
			}
			catch (Exception exc)
			{
				distributor.HandleSysException(exc);
			}
		}

		/// <summary>
		/// 分配mnu mns 文件
		/// </summary>
		/// <param name="distributor"></param>
		/// <param name="elm"></param>
		/// <param name="typeString"></param>
		public static void ConfigMuiltyDirectBinFiles(ZwAppConfigZipFileDistributorBase distributor, Element elm, string typeString, bool bOverwrite)
		{
			// A null distributor or an element with no children returns without doing anything.
			// Missing attributes throw InvalidArgException, using typeString in the message.
			if (distributor == null)
				return;

			if (elm == null || elm.Attributs == null)
				throw new InvalidArgException("ZwMigMgr.DistributLogic", "ConfigMuiltyDirectBinFiles", string.Format("null {0} information", typeString));

			Dictionary<string, Element> subElements = elm.SubElements;

			if (subElements == null || subElements.Count <= 0)
				return;

			// 直接复制
			MigrateMethod migMethod = distributor.GetMigMethodFromDirInfo(elm);

			// Only the Cover method is supported. Each child is copied through the
			// exception-absorbing wrapper, so one bad file does not stop the rest. Any other
			// method throws UnsupportedMigMethodException.
			if (migMethod == MigrateMethod.Cover || migMethod == MigrateMethod.Cover)
				foreach (var pair in subElements)
					DistributLogic.ConfigSingleDirectBinFiles(distributor, pair.Value, bOverwrite);
			else
				throw new UnsupportedMigMethodException(string.Format("unable to distribute {0} file", typeString));
		}

		#endregion

		#region --具体配置方法--

		/// <summary>
		/// 分派配置注册表信息
		/// </summary>
		/// <param name="distributor"></param>
		/// <param name="elm"></param>
		public static void ConfigSettingProfileStorageDir(ZwAppConfigZipFileDistributorBase distributor, Element elm)
		{
			// Puts the packed user profile XML wherever this machine's registry says profiles are
			// stored, creating that registry setting when it is absent.
			if (distributor == null)
				return;

			if (elm == null || elm.Attributs == null)
				throw new InvalidArgException("ZwMigMgr.DistributLogic", "ConfigSettingProfileStorageDir", "null profile storage directory information");

			MigrateMethod migMethod = distributor.GetMigMethodFromDirInfo(elm);

			// Only Cover is handled. Everything inside the try, including registry access and the
			// copy, reports failures through HandleSysException.
			if (migMethod == MigrateMethod.Cover || migMethod == MigrateMethod.Cover)
			{
				//首先读取已有的设置
				string settingRegKey = distributor.MigrateContext.ZaldeLixProductSettingUserConfigRegistryEntry(distributor.Version, distributor.Language) + @"\Config";
				RegistryKey regHandle = null;
				try
				{
					string configFilePath = distributor.GetEntryNameFromDirInfo(elm);
					// An element with no entry name ends the method quietly, with no registry
					// change and no copy.
					if (string.IsNullOrEmpty(configFilePath))
						return;

					// The first call opens an existing key. The default destination,
					// SupportPath\Profiles\UserConfig.xml, is used only when that key is missing.
					regHandle = SystemRegistry.OpenRegistry(settingRegKey, true, false);

					//指定文件位置
					string userConfigXMLLocation = distributor.MigrateContext.SupportPath(distributor.Version, distributor.Language, false) + @"\Profiles\UserConfig.xml";

					if (regHandle == null)
					{
						//注册表中不存在键
						regHandle = SystemRegistry.OpenRegistry(settingRegKey, false, true);//创建注册表
						// If even the second open fails, the method logs a warning and stops, and
						// the file is not copied.
						if (regHandle == null)
						{
							distributor.MigrateContext.LogMedia.RecordWarning(string.Format("unable to access registry key: \"{0}\"", settingRegKey));
							return;
						}

						// A newly created key gets ProfileStorage set to the default location,
						// which then becomes the copy target.
						regHandle.SetValue("ProfileStorage", userConfigXMLLocation, RegistryValueKind.String);
					}
					else
					{
						//存在键，并取得值
						object profValue = regHandle.GetValue("ProfileStorage");

						if (profValue == null)
						{
							distributor.MigrateContext.LogMedia.RecordWarning(string.Format("unable to access registry key: \"{0}\"", (settingRegKey + "\\ProfileStorage")));
							return;
						}

						// An existing key keeps its own ProfileStorage value as the destination. A
						// value that is not a string becomes null through "as" and ends with a
						// warning.
						userConfigXMLLocation = profValue as string;

						if (string.IsNullOrEmpty(userConfigXMLLocation))
						{
							distributor.MigrateContext.LogMedia.RecordWarning(string.Format("profile storage was not specified"));
							return;
						}
					}

					if (string.IsNullOrEmpty(userConfigXMLLocation))
					{
						distributor.MigrateContext.LogMedia.RecordWarning(string.Format("unable to distribute profile storage"));
						return;
					}

					string sourceFilePath = distributor.TempPath + DistributLogic.ConvertEntry(configFilePath);
					// The copy always overwrites, so any profile file already at the destination
					// is replaced.
					ZwWinBase.FileSystem.File.Copy(sourceFilePath, userConfigXMLLocation, true);
				}
				catch (Exception exc)
				{
					distributor.HandleSysException(exc);
				}
			}
			else
				throw new UnsupportedMigMethodException("unable to distribute profile storage file");
		}

		/// <summary>
		/// 分派scale.dat文件
		/// </summary>
		/// <param name="distributor"></param>
		/// <param name="elm"></param>
		public static void ConfigScaleDefDir(ZwAppConfigZipFileDistributorBase distributor, Element elm)
		{
			// A null distributor returns; a missing element throws InvalidArgException.
			if (distributor == null)
				return;

			if (elm == null || elm.Attributs == null)
				throw new InvalidArgException("ZwMigMgr.DistributLogic", "ConfigScaleDefDir", "null menu directory information");

			// 复制文件
			MigrateMethod migMethod = distributor.GetMigMethodFromDirInfo(elm);

			// scale.dat is a single file and is always copied with overwrite enabled. Its errors
			// are absorbed by ConfigSingleDirectBinFiles.
			if (migMethod == MigrateMethod.Cover || migMethod == MigrateMethod.Cover)
			{
				DistributLogic.ConfigSingleDirectBinFiles(distributor, elm, true);
			}
			else
			{
				throw new UnsupportedMigMethodException("unable to distribute scale.dat file");
			}
		}

		/// <summary>
		/// 删除临时文件
		/// </summary>
		public static void DeleteTemporaryFiles(ZwAppConfigZipFileDistributorBase distributor)
		{

			// Removes the whole unpacked temp folder recursively. Any exception, such as a file
			// still in use, is swallowed, so files may be left behind without notice.
			if (distributor == null)
				return;

			try
			{
				System.IO.Directory.Delete(distributor.TempPath, true);
			}
			catch (Exception)
			{
				return;
			}
		}

		/// <summary>
		/// 检查启动项目的加载
		/// </summary>
		/// <param name="distributor"></param>
		public static void CheckStartupLoad(ZwAppConfigZipFileDistributorBase distributor)
		{
			try
			{
				// Acts only when startup items were migrated in this run; otherwise the registry
				// is not touched.
				if (distributor.MigrateContext.HasStartupItemMigrated)
				{
					string appLoadRegLoc = distributor.MigrateContext.ZaldeLixProductRegistryRootEntry(distributor.Version, distributor.Language).Trim('\\') + @"\Applications\ZwAppLoad";

					// The ZwAppLoad key is only opened here, never created. A missing key produces
					// a warning asking the user to run the load command by hand.
					RegistryKey appLoadKey = SystemRegistry.OpenRegistry(appLoadRegLoc, false, false);

					if (appLoadKey == null)
					{
						distributor.MigrateContext.LogMedia.RecordWarning("missing \"ZwAppLoad\" registry item, the startup suit may not loaded automatically, please execute \"appload\" command manually.");

						return;
					}

					int iload = 15;

					// Writes the fixed value 15 as a DWORD to LOADCTRLS. Any registry error goes
					// to HandleSysException.
					appLoadKey.SetValue("LOADCTRLS", iload, RegistryValueKind.DWord);
				}
			}
			catch (Exception exc)
			{
				distributor.HandleSysException(exc);
			}
		}

		#endregion

		#region --替换方法--

		/// <summary>
		/// Prefix replacement: the first pair, in enumeration order, whose key starts the path
		/// (ignoring case) wins, and only that one prefix is swapped. Pairs with an empty key or
		/// value are skipped. The test compares characters, not path segments, so key "C:\Temp"
		/// also matches "C:\Temp2\x". Example: key "C:\Old", value "D:\New", path "c:\old\p\a"
		/// gives "D:\New\p\a".
		/// </summary>
		public static string ReplacePath(Dictionary<string, string> replaceDic, string path)
		{
			if (replaceDic == null)
				return path;

			if (string.IsNullOrEmpty(path))
				return path;

			foreach (var pair in replaceDic)
			{
				if (string.IsNullOrEmpty(pair.Key) || string.IsNullOrEmpty(pair.Value))
					continue;

				if (path.IndexOf(pair.Key, StringComparison.CurrentCultureIgnoreCase) == 0)
				{
					path = path.Remove(0, pair.Key.Length);
					return pair.Value + path;
				}
			}
			return path;
		}

		/// <summary>
		/// When the file path starts with the original folder, that prefix is swapped for
		/// replacePath and the rest of the layout is kept. Example: "C:\P\Sup\",
		/// "C:\P\Sup\sub\a.lsp", "E:\R" gives "E:\R\sub\a.lsp". Otherwise the file drops straight
		/// into replacePath. If any argument is empty, replacePath itself is returned.
		/// </summary>
		public static string ReplacePath(string originalPath, string originalFileName, string replacePath)
		{
			if (string.IsNullOrEmpty(originalPath) || string.IsNullOrEmpty(originalFileName) || string.IsNullOrEmpty(replacePath))
				return replacePath;

			originalPath=originalPath.Trim('\\');
			// 尝试替换
			if (originalFileName.IndexOf(originalPath, StringComparison.CurrentCultureIgnoreCase) == 0)
			{
				string fileLogicalPath = originalFileName.Remove(0, originalPath.Length);
				return replacePath.Trim('\\') + fileLogicalPath;
			}
			else
			{
				return DistributLogic.ReplacePath(originalFileName, replacePath);
			}
		}

		/// <summary>
		/// Keeps only the file name and places it under the new folder. For example, "C:\x\a.mnu"
		/// with "E:\R\" becomes "E:\R\a.mnu". An input ending in a separator has no file name and
		/// returns null.
		/// </summary>
		public static string ReplacePath(string strToReplace, string replace)
		{
			if (string.IsNullOrEmpty(replace))
				return strToReplace;

			if (string.IsNullOrEmpty(strToReplace))
				return strToReplace;

			//替换
			string fileName = System.IO.Path.GetFileName(strToReplace);

			if (string.IsNullOrEmpty(fileName))
				return null;

			return replace.Trim('\\') + "\\" + fileName;
		}
		#endregion

		#region --通用配置分发逻辑--
		/// <summary>
		/// Maps an absolute packed path to its unpacked location. For example, "C:\P\a.lsp" becomes
		/// TempPath + "\C\P\a.lsp". Unlike ConvertEntry, it removes a colon only when a backslash
		/// follows it and leaves forward slashes alone. A null distributor or empty entry returns
		/// the entry unchanged; an empty TempPath throws.
		/// </summary>
		public static string GetSourceFileLocation(ZwAppConfigZipFileDistributorBase distributor, string entry)
		{
			if (distributor == null || string.IsNullOrEmpty(entry))
				return entry;

			if (string.IsNullOrEmpty(distributor.TempPath))
				throw new LogicalException("ZwMigMgr.DistributLogic", "GetSourceFileLocation", "lost of decompress temp path");

				entry = entry.Replace(":\\", "\\");
				return distributor.TempPath.Trim('\\') + "\\" + entry;
		}

		/// <summary>
		/// 进行文件分发
		/// 这部分占比较大，必须分离出来进行通用处理
		/// 系统在包的创建过程中强制要求用户对路径进行分类
		/// </summary>
		/// <param name="distributor"></param>
		/// <param name="elm">要在其中进行文件分发的元素</param>
		/// <param name="fileDesc">对文件的描述 如lisp api 文件等以方便日志记录</param>
		/// <param name="bOverwriteWhenDistribute">分发过程中是否覆写文件</param>
		/// <param name="relocation">重定向路径</param>
		/// <param name="fileHandler">使用者定制的文件处理代理，如果该参数为空，则使用默认处理器</param>
		public static void DistributeFiles(ZwAppConfigZipFileDistributorBase distributor,
											  Element elm, string fileDesc,
												bool bIsFileName,
												bool bOverwriteWhenDistribute,
												string relocation,
												HandlePackedFileDelegate fileHandler)
		{
			// Nothing happens for a null element or distributor. The log label falls back to the
			// element's name, and the method does nothing if that is empty too.
			if (elm == null || distributor == null)
				return;

			if (string.IsNullOrEmpty(fileDesc))
				fileDesc = elm.Name;

			if (string.IsNullOrEmpty(fileDesc))
				return;

			// 开始处理
			Dictionary<string, Element> subElements = elm.SubElements;
			// The builder collects each distinct final path, separated by ';'. The dictionary
			// serves only as a set to skip duplicates, compared case-sensitively.
			StringBuilder relocationPathBuilder = new StringBuilder();
			Dictionary<string, string> redirectionInvestor = new Dictionary<string, string>();

			foreach (var pair in subElements)
			{
				#region 开始处理单个配置项

				Element signleElement = pair.Value;

				// Each child must carry the ParentValue attribute giving its original folder or
				// file; otherwise an error is logged and that child is skipped.
				if (signleElement == null || signleElement.Attributs == null || !signleElement.Attributs.ContainsKey(sSubValueAttName))
				{
					distributor.MigrateContext.LogMedia.RecordError(string.Format("{0} was not found", fileDesc));
					continue;
				}

				string originalPath = signleElement.Attributs[sSubValueAttName];

				//如果没有指定搜索字符串，则无需进行处理
				if (string.IsNullOrEmpty(originalPath))
					continue;

				// The raw original path is kept for computing relative layouts later. sourcePath
				// gets the root-folder placeholder resolved by CommonLogic.
				string originalFileName = originalPath;

				string sourcePath = CommonLogic.ReplaceRoamalerRootFolder(distributor.MigrateContext, distributor.Version, distributor.Language, originalPath);
				string sourceFileName = string.Empty;

				// In file-name mode the value is a file path: its directory is created and the
				// file name is added back when the final path is built.
				if (bIsFileName)
				{
					string logicalFileName = sourcePath;
					sourcePath = System.IO.Path.GetDirectoryName(logicalFileName);
					sourceFileName = System.IO.Path.GetFileName(logicalFileName);
				}

				if (string.IsNullOrEmpty(sourcePath))
				{
					distributor.MigrateContext.LogMedia.RecordError(string.Format("{0} was not specified", fileDesc));
					continue;
				}

				//强制替换
				sourcePath = DistributLogic.ReplacePath(distributor.ReplaceRecord, sourcePath);
				// The folder map is applied as a prefix replacement, then backslashes are trimmed
				// from both ends so the path compares cleanly with the trimmed relocation.
				sourcePath = sourcePath.Trim('\\');

				string useVersionPath = sourcePath;
				bool bRelockPath = false;
				bool bPathError = false;

				// Tries to create the directory. On failure it switches once to the relocation
				// folder; if the relocation is empty or equal to the path that just failed, it
				// logs an error and gives up on this child. Since the second try uses the
				// relocation itself, the loop runs at most twice. Example: "D:\x" fails,
				// relocation "E:\Fb\" becomes "e:\fb"; if that also fails, the equality check
				// stops the loop. The trimmed, lower-cased relocation carries over to later
				// children.
				for (; ; )
				{
					bool bCreatePathFailed = false;
					try
					{
						CommonLogic.CreateDirectory(useVersionPath);
					}
					catch (ZwException zex)
					{
						//捕获到Zw异常
						bCreatePathFailed = true;
						distributor.HandleZwException(zex);
					}
					catch (Exception)
					{
						bCreatePathFailed = true;
						distributor.MigrateContext.LogMedia.RecordWarning(string.Format("unable to create path: \n\"{0}\"", useVersionPath));
					}

					if (!bCreatePathFailed)
						break;

					if (string.IsNullOrEmpty(relocation))
					{
						distributor.MigrateContext.LogMedia.RecordError(string.Format("unable to distribute path: \n\"{0}\"", useVersionPath));
						bPathError = true;
						break;
					}

					relocation = relocation.Trim('\\');
					relocation = relocation.ToLower(CultureInfo.CurrentUICulture);

					if (useVersionPath.Equals(relocation, StringComparison.CurrentCultureIgnoreCase))
					{
						distributor.MigrateContext.LogMedia.RecordError(string.Format("unable to distribute path: \n\"{0}\"", useVersionPath));
						bPathError = true;
						break;
					}
					bRelockPath = true;
					useVersionPath = relocation;
				}

				// A relocation is reported as an event only when it worked; failures were already
				// logged as errors inside the loop.
				if (bRelockPath && !bPathError)
				{
					distributor.MigrateContext.LogMedia.RecordEvent(string.Format("unable to create directory: \n\"{0}\"\n {1} have been put at: \n\"{2}\"", sourcePath, fileDesc, useVersionPath));
				}

				if (!bPathError)
				{
					// The recorded path includes the file name only in file-name mode; otherwise
					// it is the directory alone.
					string actualRelocationPath = bIsFileName ? (useVersionPath + "\\" + sourceFileName) : useVersionPath;

					if (!redirectionInvestor.ContainsKey(actualRelocationPath))
					{
						relocationPathBuilder.Append(actualRelocationPath);
						relocationPathBuilder.Append(';');

						redirectionInvestor.Add(actualRelocationPath, null);
					}

					//处理
					if (fileHandler != null)
						fileHandler.Invoke(signleElement, bIsFileName, originalFileName, useVersionPath);
					else
					{
						// A caller-supplied handler receives the child, the mode, the raw original
						// path and the final directory, and takes over all copying. Without one,
						// each grandchild's packed file is copied as described next.
						if (signleElement.SubElements != null)
							foreach (var spair in signleElement.SubElements)
							{
								Element currentElement = spair.Value;

								if (currentElement == null || string.IsNullOrEmpty(currentElement.Value))
									continue;

								//仅仅替换文件信息
								string replacedPath = bIsFileName ? DistributLogic.ReplacePath(currentElement.Value, useVersionPath) : DistributLogic.ReplacePath(originalFileName, currentElement.Value, useVersionPath);
								// The target keeps just the file name in file-name mode; otherwise
								// it keeps the file's layout relative to the original folder. The
								// source is found inside TempPath. Copy failures go to
								// HandleSysException and the loop carries on.
								string wholePathName = DistributLogic.GetSourceFileLocation(distributor, currentElement.Value);

								#region 进行拷贝处理

								try
								{
									CommonLogic.CopyFile(wholePathName, replacedPath, bOverwriteWhenDistribute);
								}
								catch (Exception exc) //捕获到了其他异常
								{
									distributor.HandleSysException(exc);
								}
								#endregion
							}
					}
				}
				#endregion
			}

			//将Element置换为重定向的路径列表
			string relocationPath = relocationPathBuilder.ToString();

			// When no child produced a path, the children are removed and Value is left as it was.
			if (string.IsNullOrEmpty(relocationPath))
			{
				elm.RemoveAllSubElement();
				return;
			}
			// Trimming drops the trailing separator, so Value ends up like "E:\a;E:\b".
			relocationPath = relocationPath.Trim(';');//调整为条目格式

			elm.RemoveAllSubElement();
			elm.Value = relocationPath;
		}
		#endregion

		#region --文件分发逻辑--

		/// <summary>
		/// 处理已经装载的菜单文件
		/// </summary>
		public static bool DistributeLoadedMenuFiles(ZwAppConfigZipFileDistributorBase distributor,
																		Element elm,
																		bool bOverwriteWhenDistribute)
		{
			// Returns false for null input and true when there is nothing to distribute.
			if (distributor == null || elm == null)
				return false;

			if (elm.SubElements == null || elm.SubElements.Count <= 0)
				return true;

			#region --分发logic--

			// Only the first child is used, taken in the dictionary's enumeration order.
			Element subElement = elm.SubElements.ElementAt(0).Value;//得到最顶级的元素

			if (subElement == null || subElement.Attributs == null || !subElement.Attributs.ContainsKey(sSubValueAttName))
			{
				distributor.MigrateContext.LogMedia.RecordError(string.Format("unable to find menu load files, data may be damaged"));
				return false;
			}

			if (subElement.SubElements == null)
				return false;
			//开始进行Load Files的分发 默认拷贝到膜片的首路径文件夹下面 ZwAppLoadLog.解释器日志
			string loadInf = subElement.Attributs[sSubValueAttName];

			//项目信息

			if (string.IsNullOrEmpty(loadInf))
			{
				distributor.MigrateContext.LogMedia.RecordError(string.Format("unable to find menu load files, data may be damaged"));
				return false;
			}

			// loadInf holds an identifier part, a one-character separator and then a drive path.
			// The first colon must be after position 2.
			string[] loadString = new string[2];
			//id  typeid name path
			int index = loadInf.IndexOf(':');

			if (index <= 2)
				return false;

			//分割
			loadString[0] = loadInf.Substring(0, index - 2);
			// Example: "abc C:\M\menu" has its colon at 5, so loadString[0] = "abc" and
			// loadString[1] = "C:\M\menu". The character just before the drive letter is dropped.
			loadString[1] = loadInf.Substring(index - 1);

			if (loadString == null || string.IsNullOrEmpty(loadString[1]))
			{
				distributor.MigrateContext.LogMedia.RecordError(string.Format("unable to find menu load files, data may be damaged"));
				return false;
			}

			string loadedPath = loadString[1];

			// The directory comes from the root-resolved path; the file name comes from the raw
			// path and has no extension. ".mnu" is added only in log messages.
			string fixedLoadedPath = System.IO.Path.GetDirectoryName(CommonLogic.ReplaceRoamalerRootFolder(distributor.MigrateContext, distributor.Version, distributor.Language, loadedPath));
			string fileName = System.IO.Path.GetFileName(loadedPath);

			// The folder map is applied as a prefix replacement before the directory is created.
			string relockedLoadPath = ReplacePath(distributor.ReplaceRecord, fixedLoadedPath);

			bool bFoundError = false;

			try
			{
				CommonLogic.CreateDirectory(relockedLoadPath);
			}
			catch (ZwException zex)
			{
				//捕获到Zw异常
				bFoundError = true;
				distributor.HandleZwException(zex);
			}
			catch (Exception)
			{
				bFoundError = true;
				distributor.MigrateContext.LogMedia.RecordWarning(string.Format("unable to create path: \n\"{0}\"", relockedLoadPath));
			}

			// If the mapped folder cannot be created, the product support path is used instead. If
			// that also fails, an error is logged and the method returns false without copying.
			if (bFoundError)
			{
				//如果创建失败，则设置路径为市场支持路径
				relockedLoadPath = distributor.MigrateContext.SupportPath(distributor.Version, distributor.Language, false);

				try
				{
					CommonLogic.CreateDirectory(relockedLoadPath);
				}
				catch (Exception exc)
				{
					distributor.HandleSysException(exc);
					distributor.MigrateContext.LogMedia.RecordError(string.Format("unable to distribute loaded menu file: \n\"{0}\"", (loadedPath + ".mnu")));
					return false;
				}
				distributor.MigrateContext.LogMedia.RecordEvent(string.Format("menu load file: \"{0}\" has been relocated to path: \"{1}\"", (fileName + ".mnu"), relockedLoadPath));
			}

			// The load reference is rebuilt from the directory actually used plus the original
			// file name.
			loadString[1] = relockedLoadPath.Trim('\\') + "\\" + fileName;

			if (subElement.SubElements != null)
				//开始拷贝或替换文件
				foreach (var pair in subElement.SubElements)
				{
					Element currentElement = pair.Value;

					if (currentElement == null || string.IsNullOrEmpty(currentElement.Value))
						continue;

					// Each packed file goes directly into the chosen directory, keeping only its
					// file name. Copy failures are absorbed and the loop continues.
					string replacedPath = ReplacePath(currentElement.Value, relockedLoadPath);
					string wholePathName = DistributLogic.GetSourceFileLocation(distributor, currentElement.Value);

					#region 进行拷贝处理

					try
					{
						CommonLogic.CopyFile(wholePathName, replacedPath, bOverwriteWhenDistribute);
					}
					catch (Exception exc) //捕获到了其他异常
					{
						distributor.HandleSysException(exc);
					}
					#endregion
				}

            // 去除子项
            elm.RemoveAllSubElement();
            // The children are replaced by a single value, identifier, space, new path, for
            // example "abc E:\Sup\menu".
            elm.Value=loadString[0] + " " + loadString[1];

			return true;
			#endregion
		}

		#endregion

		#region fields
		/// <summary>
		/// Shared cache for GetEncodingFromDirInfo; it stays null until that method's first call.
		/// </summary>
		private static Encoding[] sAllEncodings = null;
		/// <summary>
		/// Attribute key holding each child's original folder or load string, read by
		/// DistributeFiles and DistributeLoadedMenuFiles.
		/// </summary>
		public static readonly string sSubValueAttName = "ParentValue";
		public static readonly string[] sMnuExts = new string[] { ".mnu", ".mns", ".dll", ".mnl" };
		#endregion
	}
	#endregion
}
