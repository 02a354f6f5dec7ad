/*
 * Loads a registry tree of per-profile settings into a Document and answers lookups against it by
 * profile name. Each getter takes one fixed XMLPath template whose second segment is "Default" and
 * puts the requested profile name at index 1. It then searches the document and returns the found
 * element's value, or null when the profile name is empty or nothing is found. The profile list is
 * read once from the document root and cached. GetPathesFromRegistry runs every profile through
 * the subset of templates gathered in initialize and splits their semicolon-separated values into
 * one list, and Dispose releases the document together with all templates.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ZwBase;
using WelroVex.Distributor;
using ZwWinBase;
using ZwWinBase.FileSystem;
using ZalraTia;
using ZalraTiaWin;

namespace WelroVex
{
    /// <summary>
    /// 续航通配置文件
    /// </summary>
	public class ZwProfiles : IDisposable
	{
        /// <summary>
		/// 配置文件文档对象
        /// </summary>
        Document m_profile;
        /// <summary>
		/// 配置文件名列表
        /// </summary>
        string[] m_profilesName;
		/// <summary>
		/// 查找XML结构中含路径信息的节点
		/// </summary>
        List<XMLPath> m_registryPathes;
        /// <summary>
        /// Each template holds "Default" at index 1, which every getter replaces with the requested
        /// profile name through SetAt before searching. The templates are fields reused across
        /// calls rather than built for each lookup.
        /// </summary>
        private XMLPath m_MenuFilePath = new XMLPath(@"Profiles\Default\CommonSettings\MenuFile");
        private XMLPath m_LogFilePath = new XMLPath(@"Profiles\Default\ApplicationSettings\LogFilePath");
        private XMLPath m_AutoSavePath = new XMLPath(@"Profiles\Default\ApplicationSettings\SaveFilePath");
        private XMLPath m_XrefPath = new XMLPath(@"Profiles\Default\ApplicationSettings\Xref");
        private XMLPath m_ColorBookPath = new XMLPath(@"Profiles\Default\Config\ColorBookLocation");
        private XMLPath m_PlotConfigPath = new XMLPath(@"Profiles\Default\Config\PLCFGDIR");
        private XMLPath m_PMPPath = new XMLPath(@"Profiles\Default\Config\PLTARGETDIR");
        private XMLPath m_PlotLogPath = new XMLPath(@"Profiles\Default\Config\PlotLogPath");
        private XMLPath m_PrintStylePath = new XMLPath(@"Profiles\Default\Config\PLSTYDIR");
        private XMLPath m_PlotToFilePath = new XMLPath(@"Profiles\Default\Config\PlotToFile Location");
        private XMLPath m_ProfileStoragePath = new XMLPath(@"Profiles\Default\Config\ProfileStorage");
        private XMLPath m_RegisteredToolsPath = new XMLPath(@"Profiles\Default\Config\RegisteredToolsPath");
        private XMLPath m_TemplatePath = new XMLPath(@"Profiles\Default\Config\Template");
        private XMLPath m_ToolPalettePath = new XMLPath(@"Profiles\Default\Config\ToolPalettePath");
        private XMLPath m_SearchPathPath = new XMLPath(@"Profiles\Default\Config\ZALDELIX");
        private XMLPath m_HelpPath = new XMLPath(@"Profiles\Default\Config\ZWCADHELP");
        /// <summary>
        /// Points at a parent key whose children are the menu group entries, not at a single value;
        /// GetMenuLoadPath reads those children.
        /// </summary>
        private XMLPath m_MenuLoadPath = new XMLPath(@"Profiles\Default\Menus");
        private XMLPath m_FontMapPath = new XMLPath(@"Profiles\Default\ApplicationSettings\FONTMAP");
        /// <summary>
        /// Also a parent key: GetStartupGroup collects each child string value except the count
        /// entry NumStartup.
        /// </summary>
        private XMLPath m_StartupPath = new XMLPath(@"Profiles\Default\UserInterfaceSettings\Appload\Startup");
        /// <summary>
        /// Matches names such as "group1" or "GROUP42": the word group followed by one to ten
        /// digits and nothing else, in any letter case.
        /// </summary>
        Regex m_regMnuGroup = new Regex("^group[0-9]{1,10}$", RegexOptions.IgnoreCase);

        /// <summary>
        /// The key is read and then closed inside initialize, so the caller must not use it after
        /// construction.
        /// </summary>
        public ZwProfiles(RegistryKey rootKey)
        {
            initialize(rootKey);
        }

        public ZwProfiles(string path)
        {
            RegistryKey registry = SystemRegistry.OpenRegistry(path, true, false);

            // A null key means no profile tree could be opened at the given path, and this is
            // reported as the dedicated exception rather than as an empty profile list.
            if (registry == null) { throw new ZaldeLixMustHaveBeenRunAtLeastOnce();}

            this.initialize(registry);
        }

        /// <summary>
        /// Wraps an already loaded document without reading the registry, so m_registryPathes is
        /// never filled here. The document becomes owned by this instance and is disposed with it.
        /// </summary>
        public ZwProfiles(Document profDoc)
        {
            m_profile = profDoc;
        }

        /// <summary>
        /// 初始化：真正的构造函数实现。
        /// </summary>
        /// <param name="rootKey">注册表根键。</param>
        protected void initialize(RegistryKey rootKey)
        {
            if (rootKey == null) { throw new InvalidArgException(this.GetType().FullName, "initialize", "rootKey"); }

            SystemRegisterDeserializer deserialize
                = new SystemRegisterDeserializer(rootKey);
            // Reuses a document that is already assigned. Through the two registry constructors
            // m_profile is still null at this point, so a new document using the system-registry
            // validator factory is created.
            if (m_profile == null)
            {
                m_profile = new Document(new SystemRegistryValidatorFactory()); // 默认为系统注册表
            }
            m_profile.Deserialize(deserialize);

            // The key is closed only after Deserialize has finished reading it; closing it earlier
            // would hand the deserializer a closed key.
            rootKey.Close();
            // Only thirteen templates are gathered for GetPathesFromRegistry. The menu file,
            // profile storage, help, menus, font map and startup templates are left out.
            m_registryPathes = new List<XMLPath>();
            m_registryPathes.Add(m_LogFilePath);
            m_registryPathes.Add(m_AutoSavePath);
            m_registryPathes.Add(m_XrefPath);
            m_registryPathes.Add(m_ColorBookPath);
            m_registryPathes.Add(m_PlotConfigPath);
            m_registryPathes.Add(m_PMPPath);
            m_registryPathes.Add(m_PlotLogPath);
            m_registryPathes.Add(m_PrintStylePath);
            m_registryPathes.Add(m_PlotToFilePath);
            m_registryPathes.Add(m_RegisteredToolsPath);
            m_registryPathes.Add(m_TemplatePath);
            m_registryPathes.Add(m_ToolPalettePath);
            m_registryPathes.Add(m_SearchPathPath);
        }

        /// <summary>
        /// 获取所有配置文件名
        /// </summary>
        /// <value>string[]配置文件名的数组</value>
		public string[] Profiles
		{
			get
			{
                // Built on first access and then cached; the cache is never cleared, so later
                // changes to the document do not show up in this list.
                if (m_profilesName == null)
				{
                    List<string> listMenuName = new List<string>();
                    foreach(KeyValuePair<string, Element> kv in m_profile.Root.SubElements)
					{
                        // Only root children of the entry class that have a non-empty name count
                        // as profiles; all other root children are skipped.
                        if (kv.Value.Class == SystemRegisterDeserializer.s_strEntry
                            && !string.IsNullOrEmpty(kv.Value.Name))
						{
							listMenuName.Add(kv.Value.Name);
						}
					}

                    m_profilesName = listMenuName.ToArray();
                }
                return m_profilesName;
			}
		}

        /// <summary>
        /// Compares against the cached Profiles list using current-culture, case-insensitive
        /// equality, so "work" matches a profile named "Work". A null or empty name returns false.
        /// </summary>
        public bool HasProfile(string profile)
		{
			if (string.IsNullOrEmpty(profile))
			{
				return false;
			}

            string[] profiles = Profiles;
            foreach (string p in profiles)
            {
                if (profile.Equals(p, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
			return false;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段菜单文件的路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>菜单文件路径：若不存在则返回null</returns>
        public string GetMenuFilePath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
			{
				return null;
			}

            // With profile "Work", the MenuFile template is searched with "Work" in place of
            // "Default". A missing element yields null rather than an exception.
            var ele =m_profile.SearchByPath(m_MenuFilePath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段日志文件路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>日志文件路径：若不存在则返回null</returns>
        public string GetLogFilePath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
            {
                return null;
            }

            var ele = m_profile.SearchByPath(m_LogFilePath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段自动保存路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>自动保存路径：若不存在则返回null</returns>
        public string GetAutoSavePath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
            {
                return null;
            }

            var ele = m_profile.SearchByPath(m_AutoSavePath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段外部参照路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>外部参照路径：若不存在则返回null</returns>
        public string GetXrefPath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
            {
                return null;
            }

            var ele = m_profile.SearchByPath(m_XrefPath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段颜色路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>颜色路径：若不存在则返回null</returns>
        public string GetColorBookPath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
            {
                return null;
            }

            var ele = m_profile.SearchByPath(m_ColorBookPath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段输出配置文件路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>输出配置文件路径：若不存在则返回null</returns>
        public string GetPlotConfigPath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
            {
                return null;
            }

            var ele = m_profile.SearchByPath(m_PlotConfigPath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段p文件路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>p文件路径：若不存在则返回null</returns>
        public string GetPMPPath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
            {
                return null;
            }

            var ele = m_profile.SearchByPath(m_PMPPath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段输出log日志的存储路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>输出log日志的存储路径：若不存在则返回null</returns>
        public string GetPlotLogPath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
			{
				return null;
			}

            var ele = m_profile.SearchByPath(m_PlotLogPath.SetAt(1, profile));
            if (ele == null) { return null;}
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段输出样式文件路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>输出样式文件路径：若不存在则返回null</returns>
        public string GetPrintStylePath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
            {
                return null;
            }

            var ele = m_profile.SearchByPath(m_PrintStylePath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段输出文件路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>输出文件路径：若不存在则返回null</returns>
        public string GetPlotToFilePath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
            {
                return null;
            }

            var ele = m_profile.SearchByPath(m_PlotToFilePath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段配置文件存储路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>配置文件存储路径：若不存在则返回null</returns>
        public string GetProfileStoragePath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
            {
                return null;
            }

            // The profile storage template is not in m_registryPathes, so this value is reachable
            // only here and not through GetPathesFromRegistry.
            var ele = m_profile.SearchByPath(m_ProfileStoragePath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段已注册工具路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>已注册工具路径：若不存在则返回null</returns>
        public string GetRegisteredToolsPath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
            {
                return null;
            }

            var ele = m_profile.SearchByPath(m_RegisteredToolsPath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段模板路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>模板路径：若不存在则返回null</returns>
        public string GetTemplatePath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
			{
				return null;
			}

            var ele = m_profile.SearchByPath(m_TemplatePath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段设计中心的工具选项板路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>设计中心的工具选项板路径：若不存在则返回null</returns>
        public string GetToolPalettePath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
			{
				return null;
			}

            var ele = m_profile.SearchByPath(m_ToolPalettePath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段CAD搜索路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>CAD搜索路径：若不存在则返回null</returns>
        public string GetSearchPathPath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
			{
				return null;
			}

            // The value can list several folders separated by semicolons. It is returned whole
            // here; GetPathesFromRegistry is where such values get split.
            var ele = m_profile.SearchByPath(m_SearchPathPath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段帮助文件路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>帮助文件路径：若不存在则返回null</returns>
        public string GetHelpPath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
			{
				return null;
			}

            // The help template is not collected by GetPathesFromRegistry either, so this getter
            // is the only reader of that value.
            var ele = m_profile.SearchByPath(m_HelpPath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段菜单栏中的菜单路径
        /// </summary>
        /// <remarks>菜单栏中的菜单路径包括2种，mnu和dll</remarks>
        /// <param name="profile">配置文件名</param>
        /// <returns>菜单栏中的菜单路径：若不存在则返回null</returns>
        public string[] GetMenuLoadPath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
            {
                return null;
            }

            var ele = m_profile.SearchByPath(m_MenuLoadPath.SetAt(1, profile));
            if (ele == null) { return null; }
            // Each child of the menus key is one candidate group entry.
            Dictionary<string, Element> groups = ele.SubElements;
            if (groups == null) { return null; }

            FileList list = new FileList();

            foreach (KeyValuePair<string, Element> keyValue in groups)
            {
                // A child is considered only if it has a type attribute and its name matches
                // m_regMnuGroup, so "Group1" qualifies while "GroupA" or a bare "Group" does not.
                if (keyValue.Value != null
                    && keyValue.Value.Attributs != null
                    && keyValue.Value.Attributs.ContainsKey(SystemRegisterDeserializer.s_strAttType)
                    && m_regMnuGroup.Match(keyValue.Value.Name).Success)
                {
                    string attType = keyValue.Value.Attributs[SystemRegisterDeserializer.s_strAttType];
                    if (string.IsNullOrEmpty(attType)) { continue; }

                    RegistryValueKind v = RegistryValueKind.None;
                    // The type attribute holds a RegistryValueKind member name. This TryParse call
                    // is case-sensitive, so text that is not an exact member name is skipped.
                    if (!Enum.TryParse(attType, out v))
                    {
                        continue;
                    }

                    // Only plain string values are used; ExpandString, MultiString, DWord and the
                    // other kinds are skipped.
                    if (v != RegistryValueKind.String) { continue; }
                    string str = keyValue.Value.Value;
                    if (string.IsNullOrEmpty(str)) { continue; }

                    // The value is split on single spaces and the second token is taken as the
                    // file base name, so "MAIN main" gives "main". A value with no space, or one
                    // with two spaces in a row that make token 1 empty, is skipped.
                    string[] strFile = str.Split(' ');
                    if (strFile == null || strFile.Length <= 1 || string.IsNullOrEmpty(strFile[1]))
                    {
                        continue;
                    }

                    // For base name "main" this adds "main.mnu", "main.mns" and "main.dll". Any
                    // tokens after the second are ignored.
                    list.Add(strFile[1] + ".mnu");
                    list.Add(strFile[1] + ".mns");
                    // A base name ending in "zaldelix" gets no .dll entry; the other names get all
                    // three extensions.
                    if (!strFile[1].EndsWith("zaldelix", StringComparison.CurrentCultureIgnoreCase))
                    {
                        list.Add(strFile[1] + ".dll");
                    }
                }
            }
            // A menus key that exists but has no qualifying children gives an empty array, not
            // null.
            return list.ToArray();
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段启动时载入的文件
        /// </summary>
        /// <remarks>启动时载入的文件包括2种，mnu和dll</remarks>
        /// <param name="profile">配置文件名</param>
        /// <returns>启动时载入的文件：若不存在则返回null</returns>
        public string[] GetStartupGroup(string profile)
        {
            if (string.IsNullOrEmpty(profile)) { return null; }

            var ele = m_profile.SearchByPath(m_StartupPath.SetAt(1, profile));
            if (ele == null) { return null; }
            Dictionary<string, Element> groups = ele.SubElements;
            if (groups == null) { return null; }

            FileList list = new FileList();

            foreach (KeyValuePair<string, Element> keyValue in groups)
            {
                // The NumStartup child is excluded by name, compared case-insensitively, so only
                // the entries themselves are collected.
                if (keyValue.Value != null
                    && keyValue.Value.Attributs != null
                    && keyValue.Value.Attributs.ContainsKey(SystemRegisterDeserializer.s_strAttType)
                    && !string.Equals(keyValue.Value.Name, "NumStartup", StringComparison.CurrentCultureIgnoreCase))
                {
                    string attType = keyValue.Value.Attributs[SystemRegisterDeserializer.s_strAttType];
                    if (string.IsNullOrEmpty(attType)) { continue;}

                    RegistryValueKind v = RegistryValueKind.None;
                    if (!Enum.TryParse(attType, out v))
                    {
                        continue;
                    }

                    if (v != RegistryValueKind.String) { continue; }
                    string str = keyValue.Value.Value;
                    if (string.IsNullOrEmpty(str)) { continue; }
                    // Unlike the menu groups, the whole string value is added as it stands, with
                    // no splitting and no added extension.
                    list.Add(str);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段CAD DWG 绘图模板路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>CAD DWG 绘图模板路径：若不存在则返回null</returns>
        public string GetDWGTemplatePath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
            {
                return null;
            }

            // Reads the same template as GetTemplatePath, so both methods return the same value
            // for a given profile.
            var ele = m_profile.SearchByPath(m_TemplatePath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// 根据配置文件名获取 对应字段CAD字体映射文件路径
        /// </summary>
        /// <param name="profile">配置文件名</param>
        /// <returns>CAD字体映射文件路径：若不存在则返回null</returns>
        public string GetFontMapPath(string profile)
        {
            if (string.IsNullOrEmpty(profile))
            {
                return null;
            }

            var ele = m_profile.SearchByPath(m_FontMapPath.SetAt(1, profile));
            if (ele == null) { return null; }
            return ele.Value;
        }

        /// <summary>
        /// Splits on ';' and drops empty segments, so "C:\a;;C:\b;" adds "C:\a" and "C:\b".
        /// Segments are not trimmed, so " C:\b" keeps its leading space. A null or empty input adds
        /// nothing.
        /// </summary>
        protected void GetPathesInString(string path, FileList list)
        {
            if (string.IsNullOrEmpty(path)) { return; }

            string[] pathes = path.Split(';');
            foreach (string p in pathes)
            {
                if (!string.IsNullOrEmpty(p))
                {
                    list.Add(p);
                }
            }
        }

        /// <summary>
        /// 获取注册表所有含有路径信息的文件列表。
        /// </summary>
        public string[] GetPathesFromRegistry()
        {
            // m_profile is null after Dispose; this check turns that state into a LogicalException
            // instead of a null dereference.
            if (m_profile == null)
            {
                throw new LogicalException(GetType().FullName,
                    "GetPathesFromRegistry", "uninitialized registry pathes");
            }

            FileList list = new FileList();

            // Nested loop over every profile and the thirteen collected templates, so two profiles
            // give up to twenty-six lookups. Each lookup that finds an element contributes zero or
            // more split segments.
            string[] profile = this.Profiles;
            foreach (string p in profile)
            {
                if (string.IsNullOrEmpty(p))
                {
                    continue;
                }

                foreach (XMLPath path in m_registryPathes)
                {
                    Element o = m_profile.SearchByPath(path.SetAt(1, p));
                    if (o != null)
                    {
                        this.GetPathesInString(o.Value, list);
                    }
                }
            }

            return list.ToArray();
        }
		
		#region implement IDisposable

        protected void CreateDirectory(string path)
        {
            // Checks the name with the imported Path.ValidatePath first and maps any failure there
            // to IligelDirectoryNameException. Only then is the folder created, and only if it is
            // missing.
            try
            {
                // 尝试检查目录名
                Path.ValidatePath(path);
            }
            catch (Exception)
            {
                throw new IligelDirectoryNameException(path);
            }
            // The catches below go from specific to general. PathTooLongException and
            // DirectoryNotFoundException derive from IOException, so they must stay above the
            // IOException catch, which would otherwise take them and report a read-only device.
            // For a missing device, the first three characters, such as "E:\" from "E:\data\x",
            // name the removed root.
            try
            {
                // 创建文件夹
                if (!System.IO.Directory.Exists(path))
                {
                    // Directory.CreateDirectory also creates any missing intermediate folders on
                    // the way.
                    System.IO.Directory.CreateDirectory(path);
                }
            }
            catch (UnauthorizedAccessException)
            {
                throw new UnauthorizedAccessDirectoryException(path);
            }
            catch (System.IO.PathTooLongException)
            {
                // 路径名太长
                throw new IligelDirectoryNameException(path);
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                // 存储设备已被移除
                throw new StorageDeviceHasBeenRemovedException(path.Substring(0, 3));
            }
            catch (NotSupportedException)
            {
                // 路径名含冒号，不符合命名规范
                throw new IligelDirectoryNameException(path);
            }
            catch (System.IO.IOException)
            {
                // 只读存储设备
                throw new AccessReadonlyDirectoryException(path);
            }
        }

        /// <summary>
        /// 实现 IDisposable 的接口函数。
        /// </summary>
		public void Dispose()
		{
			// Follows the standard dispose pattern: managed cleanup through Dispose(true), then
			// finalization is suppressed.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

        /// <summary>
        /// 真正实现GCDispose。
        /// </summary>
        /// <param name="disposing">区别对待托管状态和非托管状态。</param>
        protected virtual void Dispose(bool disposing)
        {
            // All cleanup here is managed, so nothing happens when disposing is false.
            if (disposing)
            {
                // m_profile is set to null so that a second Dispose skips it and
                // GetPathesFromRegistry can detect the disposed state.
                if (m_profile != null)
                {
                    m_profile.Dispose();
                    m_profile = null;
                }

                // All nineteen templates are released, including the ones never added to
                // m_registryPathes.
                m_MenuFilePath.Dispose();
                m_LogFilePath.Dispose();
                m_AutoSavePath.Dispose();
                m_XrefPath.Dispose();
                m_ColorBookPath.Dispose();
                m_PlotConfigPath.Dispose();
                m_PMPPath.Dispose();
                m_PlotLogPath.Dispose();
                m_PrintStylePath.Dispose();
                m_PlotToFilePath.Dispose();
                m_ProfileStoragePath.Dispose();
                m_RegisteredToolsPath.Dispose();
                m_TemplatePath.Dispose();
                m_ToolPalettePath.Dispose();
                m_SearchPathPath.Dispose();
                m_HelpPath.Dispose();
                m_MenuLoadPath.Dispose();
                m_FontMapPath.Dispose();
                m_StartupPath.Dispose();
            }
        }

        #endregion
    }
}
