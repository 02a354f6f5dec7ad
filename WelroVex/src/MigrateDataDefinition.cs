/*
 * Holds the fixed lookup tables for migration: product version names, language display names, and
 * the XML tag, attribute and entry strings. A ZaldeLixVer value is used as a plain array index
 * into the version tables. Migrator rejects versions outside the range of sVersionDispNames before
 * any registry work, but GetRegVersionFullName does no check of its own. Language names are
 * reached only through the switch in MappingAppLanguateToDisplayName, which pins each AppLanguage
 * to a fixed slot. In MigrateConstant, the Entry strings ending in a backslash name folders, while
 * sProfileEntry and sSettingEntry name XML files under Profiles.
 */
using System.Text;

namespace WelroVex
{
    /// <summary>
    /// current support and test version of zaldelix in migrate
    /// </summary>
    public static class MigrateVersioning
    {
        /// <summary>
        /// Each entry pairs by index with sVersionDispNames and with the ZaldeLixVer value cast to
        /// int; both arrays must keep the same length and order (27 entries, three per service pack
        /// group and six for 2012).
        /// </summary>
        public static string[] sVersionRegNames =
        {
            "2008", "2008", "2008", 
            "2009", "2009", "2009", 
            "2010", "2010", "2010",
            "2011", "2011", "2011",
            "2012", "2012", "2012", "2012", "2012", "2012", 
            "2013", "2013", "2013", 
            "2014", "2014", "2014",
            "2015", "2015", "2015"
        };

        /// <summary>
        /// Indexed by (int)ZaldeLixVer; its Length is the upper bound that Migrator checks before
        /// using a version.
        /// </summary>
        public static string[] sVersionDispNames =
        {
            "ZALDELIX 2008", "ZALDELIX 2008 SP1", "ZALDELIX 2008 SP2", 
            "ZALDELIX 2009", "ZALDELIX 2009 SP1", "ZALDELIX 2009 SP2",
            "ZALDELIX 2010", "ZALDELIX 2010 SP1", "ZALDELIX 2010 SP2",
            "ZALDELIX 2011", "ZALDELIX 2011 SP1", "ZALDELIX 2011 SP2",
            "ZALDELIX 2012", "ZALDELIX 2012 SP1", "ZALDELIX 2012 SP2", "ZALDELIX+ 2012", "ZALDELIX+ 2012 SP1","ZALDELIX+ 2012 SP2",
            "ZALDELIX+ 2013", "ZALDELIX+ 2013 SP1", "ZALDELIX+ 2013 SP2", 
            "ZALDELIX+ 2014", "ZALDELIX+ 2014 SP1", "ZALDELIX+ 2014 SP2",
            "ZALDELIX+ 2015", "ZALDELIX+ 2015 SP1", "ZALDELIX+ 2015 SP2"
        };

        /// <summary>
        /// Sixteen display strings reached only through the hard-coded indices in
        /// MappingAppLanguateToDisplayName, so inserting or reordering an entry shifts every later
        /// language. Index 0 is English, and index 15 is the fallback text for any language the
        /// switch does not list. Entries are returned exactly as written.
        /// </summary>
        public static string[] sLanguageDispNames =
        {
            "English", "Simplified Chinese", "Traditional Chinese",
            "cs_CZ?", "de_DE?", "es_ES?", "French", "hu_HU?",
            "Italian", "Japanese", "Corean", "pl_PL?", "pt_BR?", "Russian", "Turkish", "Unkown Language"
        };

        /// <summary>
        /// Maps a language to its display text through an explicit switch rather than by casting
        /// the enum, so the numeric order of AppLanguage and the order of sLanguageDispNames are
        /// independent; only the literal indices below must match the array. For example,
        /// AppLanguage.ko_KR goes to index 10 and returns "Corean", while AppLanguage.unkown, which
        /// has no case, reaches the default and returns index 15. Every index used is within the 16
        /// entries, so no input value makes this throw.
        /// </summary>
        public static string MappingAppLanguateToDisplayName(AppLanguage lan)
        {
            // Each case returns at once, so there is no fall-through and exactly one slot is
            // chosen per call.
            switch (lan)
            {
                // Simplified and Traditional Chinese sit at slots 1 and 2, right after English in
                // the array.
                case AppLanguage.zh_CN: return sLanguageDispNames[1];
                case AppLanguage.zh_TW: return sLanguageDispNames[2];
                // Case order does not matter: en_US is listed after the two Chinese cases yet
                // still maps to slot 0.
                case AppLanguage.en_US: return sLanguageDispNames[0];
                // Slots 3 to 14 follow the switch order one by one, so a new language needs both a
                // new array entry placed before the fallback and a new case, and the default index
                // must then move up.
                case AppLanguage.cs_CZ: return sLanguageDispNames[3];
                case AppLanguage.de_DE: return sLanguageDispNames[4];
                case AppLanguage.es_ES: return sLanguageDispNames[5];
                case AppLanguage.fr_FR: return sLanguageDispNames[6];
                case AppLanguage.hu_HU: return sLanguageDispNames[7];
                case AppLanguage.it_IT: return sLanguageDispNames[8];
                case AppLanguage.ja_JP: return sLanguageDispNames[9];
                case AppLanguage.ko_KR: return sLanguageDispNames[10];
                case AppLanguage.pl_PL: return sLanguageDispNames[11];
                case AppLanguage.pt_BR: return sLanguageDispNames[12];
                case AppLanguage.ru_RU: return sLanguageDispNames[13];
                case AppLanguage.tr_TR: return sLanguageDispNames[14];
                // Any value with no case, whether AppLanguage.unkown or an undefined integer cast
                // to the enum, lands on the last slot.
                default: return sLanguageDispNames[15];
            }
        }

        /// <summary>
        /// Despite its name, this reads sVersionDispNames, not sVersionRegNames, so it returns full
        /// display text. For example, a version whose int value is 4 gives "ZALDELIX 2009 SP1",
        /// while the registry-year table gives "2009" for the same index. Slots 15 to 17 carry the
        /// ZALDELIX+ 2012 names, although their registry year is still "2012", like slots 12 to 14.
        /// </summary>
        public static string GetRegVersionFullName(ZaldeLixVer zcadVer)
        {
            // The value is used as an index with no range check, so an int below 0 or at or above
            // 27 throws IndexOutOfRangeException; callers must check the range first, as Migrator
            // does against sVersionDispNames.Length.
            return sVersionDispNames[(int)zcadVer];
        }
    }

    /// <summary>
    /// definition for migration
    /// </summary>
    public static class MigrateConstant
    {
        //xml entry
        public static readonly string sDirectoryInfoXMLEntry = "DirInfo.xml";
        //tag
        public static readonly string sDirInfoTag = "DirInfo";
        //tag
        public static readonly string sDirInfoRootName = "DirInfoRoot";
        //tag
        public static readonly string sDirItemTag = "DirItem";
        //attr
        public static readonly string sDirInfoVerName = "DirInfoVer";
        //attr
        public static readonly string sAppVerName = "AppVer";
        //attr
        public static readonly string sAppLangName = "AppLang";
        //attr
        public static readonly string sMigrateBetweenName = "MigBetween";

        //attribute
        public static readonly string sPackerRoamingName = "RoamingPath";
        //attribute
        public static readonly string sPackerLocalName = "LocalPath";
        //attribute
        public static readonly string sPackerTempName = "TempPath";
        //attribute
        public static readonly string sPackerDesktopName = "DesktopPath";
        //attribute
        public static readonly string sPackerMyDocuments = "MyDocumentsPath";
        //attribute
        public static readonly string sPackerZaldeLixInstallPath = "ProductInstallPath";
        //attribute
        public static readonly string sPackerUserName = "Packer";
        //attribute
        public static readonly string sMigrateMethodName = "MigMethod";
        //attribute
        public static readonly string sAssemblyName = "Assembly";
        //attribute
        public static readonly string sSerializerName = "SeriName";
        //attribute
        public static readonly string sDeserializerName = "DeseriName";
        //attr
        public static readonly string sEntryName = "EntryName";
        //attribute
        public static readonly string sSourceDataLocationName = "SourceLocation";
        //attribute
        public static readonly string sSourceDataTypeName = "SourceType";
        //attribute
        public static readonly string sSourceDataEncodingName = "Encoding";
        //attr
        public static readonly string sSourceDataEncodingNameName = "EncodingName";

        
        //file name
        public static readonly string sProfileName = "Profiles";//physical dir name
        //file name
        public static readonly string sProfileEntry = "Profiles\\Registry.xml";
        //file name
public static readonly string sSettingEntry = "Profiles\\Setting.xml";
        //tag
        public static readonly string sProfileItemTag = "Registry";
        //tag
        public static readonly string sProfileItemName = "ProfileRegistry";
        //tag
        public static readonly string sSettingItemName = "SettingRegistry";
        //tag
        public static readonly string sProfileXMLItemTag = "ProfileXMLItem";

        //file name
        public static readonly string sMnufileEntry = "MENU\\";
        //file name
        public static readonly string sMnuName = "Menu";
        //tag
        public static readonly string sMnufileItemTag = "MenuItem";
        //tag
        public static readonly string sMnufileItemName = "MenuFile";

        //file name
        public static readonly string sCommandAliasName = "CmdAlias";
        //file name
        public static readonly string sCommandAliasEntry = "CommandAlias\\";

        //file name
        public static readonly string sToolPaletteName = "ToolPalette";
        //tag
        public static readonly string sToolPaletteItemTag = "ToolPaletteItem";
        //file name
        public static readonly string sToolPaletteEntry = "ToolPalette\\";
        //tag
        public static readonly string sToolPaletteItemName = "ToolPaletteFile";

        //file name
        public static readonly string sLinetypeName = "Linetype";
        //tag
        public static readonly string sLinetypeItemTag = "LinetypeItem";
        //file name
        public static readonly string sLinetypeEntry = "Linetype\\";
        //tag
        public static readonly string sLinetypeItemName = "LinetypeFile";

        //file name
        public static readonly string sHatchPatternName = "HatchPattern";
        //tag
        public static readonly string sHatchPatternItemTag = "HatchPatternItem";
        //file name
        public static readonly string sHatchPatternEntry = "HatchPattern\\";
        //tag
        public static readonly string sHatchPatternItemName = "HatchPatternFile";

        //file name
        public static readonly string sPC5Name = "PC5";
        //tag
        public static readonly string sPC5ItemTag = "PC5Item";
        //file name
        public static readonly string sPC5Entry = "PlotConfig\\PC5\\";
        //tag
        public static readonly string sPC5ItemName = "PC5File";

        //file name
        public static readonly string sPMPName = "PMP";
        //tag
        public static readonly string sPMPItemTag = "PMPItem";
        //file name
        public static readonly string sPMPEntry = "PlotConfig\\PMP\\";
        //tag
        public static readonly string sPMPItemName = "PMPFile";

        //file name
        public static readonly string sPrintStyleName = "PrintStyle";
        //tag
        public static readonly string sPrintStyleItemTag = "PrintStyleItem";
        //file name
        public static readonly string sPrintStyleEntry = "PrintStyle\\";
        //tag
        public static readonly string sPrintStyleItemName = "PrintStyleFile";

        //file name
        public static readonly string sFontAndShapeName = "FontAndShape";
        //tag
        public static readonly string sFontAndShapeItemTag = "FontAndShapeItem";
        //file name
        public static readonly string sFontAndShapeEntry = "FontAndShape\\";
        //tag
        public static readonly string sFontAndShapeItemName = "FontAndShapeFile";

        //file name
        public static readonly string sPlotStampName = "PlotStamp";
        //tag
        public static readonly string sPlotStampItemTag = "PlotStampItem";
        //file name
        public static readonly string sPlotStampEntry = "PlotStamp\\";
        //tag
        public static readonly string sPlotStampItemName = "PlotStampFile";

        //file name
        public static readonly string sFontReplaceMappingName = "FontMapping";
        //tag
        public static readonly string sFontReplaceMappingItemTag = "FontMappingItem";
        //file name
        public static readonly string sFontReplaceMappingEntry = "FontMapping\\";
        //tag
        public static readonly string sFontReplaceMappingItemName = "FontMappingFile";
        
        //file name
        public static readonly string sMlineStyleName = "MlineStyle";
        //tag
        public static readonly string sMlineStyleItemTag = "MlineStyleItem";
        //file name
        public static readonly string sMlineStyleEntry = "MlineStyle\\";
        //tag
        public static readonly string sMlineStyleItemName = "MlineStyleFile";

        //file name
        public static readonly string sUnitName = "Unit";
        //tag
        public static readonly string sUnitItemTag = "UnitItem";
        //file name
        public static readonly string sUnitEntry = "Unit\\";
        //tag
        public static readonly string sUnitItemName = "UnitFile";

        //file name
        public static readonly string sLispName = "Lisp";
        //tag
        public static readonly string sLispItemTag = "LispItem";
        //file name
        public static readonly string sLispEntry = "Lisp\\";
        //tag
        public static readonly string sLispItemName = "LispFile";

        //file name
        public static readonly string sStarupSuiteName = "StarupSuite";
        //tag
        public static readonly string sStarupSuiteItemTag = "StarupSuiteItem";
        //file name
        public static readonly string sStarupSuiteEntry = "StarupSuite\\";
        //tag
        public static readonly string sStarupSuiteItemName = "StarupSuiteFile";

        //file name
        public static readonly string sDWGTemplateName = "DWGTemplate";
        //tag
        public static readonly string sDWGTemplateItemTag = "DWGTemplateItem";

        //file name
        public static readonly string sOtherResName = "OtherRes";
        //tag
        public static readonly string sOtherResItemTag = "OtherResItem";
    }

}
