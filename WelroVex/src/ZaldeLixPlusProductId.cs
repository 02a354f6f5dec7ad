/*
 * Maps a product release and a user-interface language to a fixed identifier string kept in static
 * tables. ProductID switches on the release, folds each base release and its two service packs
 * into one branch, and hands the language to the Get2012, Get2014 or Get2015 lookup. Each lookup
 * switches on the language and returns the entry at a fixed position in that year's array, so
 * array order and case indices must stay in step. A release or language outside the switches
 * yields null rather than an exception. Further per-edition arrays sit alongside in the same
 * fifteen-entry layout.
 */
using System;

namespace WelroVex
{
    /// <summary>
    /// Every member is static and there is no instance state, so the tables are built once, before
    /// the class is first used, and are shared by every caller in the process.
    /// </summary>
    public static class ZaldeLixPlusProductId
    {
        /// <summary>
        /// Fifteen entries, one per language, in the order named by the comment inside the
        /// initializer. Get2012ProductGUID reads them purely by position, so inserting, removing or
        /// reordering an entry silently changes which language receives which value.
        /// </summary>
        public readonly static String[] s2012GUID =
        {
            //简体中文 繁體中文 捷克语 德语 英语 西班牙语 法语 匈牙利语 意大利语 日语 韩语 波兰语 巴西葡萄牙语 俄语 土耳其语
            "{FDE7F21A-AD07-42F1-88BF-276BEF2CADE6}",
            "{850F4BA4-A771-47FE-863A-791811770B66}",
            "{A0030ADC-E59F-4B8F-BE6A-C8F0EB6C31EB}",
            "{63270D89-3D2B-420D-8563-5BB68E900138}",
            "{CD44D74A-F7F2-49B4-ACD8-FF377FE6B462}",
            "{16FA232D-4038-47AA-AD0E-1CC0B40685F9}",
            "{DAA3A940-3642-4EF9-8D1E-42225F876D52}",
            "{AC1594DD-F53A-4E8A-B07E-A062B0863A3A}",
            "{62A0413A-C382-4A2F-BA61-75D1FE9A0F9E}",
            "{C01DB28B-40A6-4FC2-BFC9-B699465110FA}",
            "{DC1E4931-CD23-46C1-B9C8-FCFB334667CA}",
            "{B60D98F5-BF7E-4819-AA56-5B1B525459DE}",
            "{EB5BA810-A85C-4226-97A4-559364E187B6}",
            "{DB14C95B-603C-4B0E-A364-5E6D27A3CAAB}",
            "{5F39921A-07F6-4DB0-B7FC-9CC53975EF46}"
        };


        /// <summary>
        /// Returns the 2012 entry for a language by a hard-coded index. en_US maps to index 4, not
        /// 0, because English is fifth in the array order. For example, zh_TW gives s2012GUID[1],
        /// and tr_TR, the last case, gives s2012GUID[14].
        /// </summary>
        public static string Get2012ProductGUID(AppLanguage lan)
        {
            // The order of the cases does not affect the result. What matters is that each index
            // matches the array layout and that no two languages share an index.
            switch (lan)
            {
                case AppLanguage.en_US:
                    return s2012GUID[4];
                case AppLanguage.zh_CN:
                    return s2012GUID[0];
                case AppLanguage.zh_TW:
                    return s2012GUID[1];
                case AppLanguage.cs_CZ:
                    return s2012GUID[2];
                case AppLanguage.de_DE:
                    return s2012GUID[3];
                case AppLanguage.es_ES:
                    return s2012GUID[5];
                case AppLanguage.fr_FR:
                    return s2012GUID[6];
                case AppLanguage.hu_HU:
                    return s2012GUID[7];
                case AppLanguage.it_IT:
                    return s2012GUID[8];
                case AppLanguage.ja_JP:
                    return s2012GUID[9];
                case AppLanguage.ko_KR:
                    return s2012GUID[10];
                case AppLanguage.pl_PL:
                    return s2012GUID[11];
                case AppLanguage.pt_BR:
                    return s2012GUID[12];
                case AppLanguage.ru_RU:
                    return s2012GUID[13];
                case AppLanguage.tr_TR:
                    return s2012GUID[14];
                // An AppLanguage value with no case ends up here. It reaches the null return below
                // instead of throwing.
                default:
                    break;
            }

            return null;
        }


        /// <summary>
        /// A single value shared by all languages, unlike the per-language arrays. None of the
        /// lookup methods in this class returns it.
        /// </summary>
        public readonly static String s2014CoreGUID = "{9ACA2843-A001-0000-A001-71159ABDD80F}";

        /// <summary>
        /// Get2014ProductGUID reads this array by position, using the same fifteen-entry language
        /// order as s2012GUID. The entries differ only in their third group. The comma before the
        /// closing brace is a legal trailing comma in a C# array initializer and adds no element,
        /// so the length stays 15.
        /// </summary>
        public readonly static String[] s2014GUID =
        {
            //简体中文 繁體中文 捷克语 德语 英语 西班牙语 法语 匈牙利语 意大利语 日语 韩语 波兰语 巴西葡萄牙语 俄语 土耳其语
            "{9ACA2843-A001-2052-A101-71159ABDD80F}",
            "{9ACA2843-A001-1028-A101-71159ABDD80F}",
            "{9ACA2843-A001-1029-A101-71159ABDD80F}",
            "{9ACA2843-A001-1031-A101-71159ABDD80F}",
            "{9ACA2843-A001-1033-A101-71159ABDD80F}",
            "{9ACA2843-A001-3082-A101-71159ABDD80F}",
            "{9ACA2843-A001-1036-A101-71159ABDD80F}",
            "{9ACA2843-A001-1038-A101-71159ABDD80F}",
            "{9ACA2843-A001-1040-A101-71159ABDD80F}",
            "{9ACA2843-A001-1041-A101-71159ABDD80F}",
            "{9ACA2843-A001-1042-A101-71159ABDD80F}",
            "{9ACA2843-A001-1045-A101-71159ABDD80F}",
            "{9ACA2843-A001-1046-A101-71159ABDD80F}",
            "{9ACA2843-A001-1049-A101-71159ABDD80F}",
            "{9ACA2843-A001-1055-A101-71159ABDD80F}"
            ,};

        /// <summary>
        /// Uses the same fifteen-position language order as s2014GUID. The index Get2014ProductGUID
        /// uses for a language therefore selects that language's slot here too.
        /// </summary>
        public readonly static String[] s2014EDUMovieGUID =
        {
            //简体中文 繁體中文 捷克语 德语 英语 西班牙语 法语 匈牙利语 意大利语 日语 韩语 波兰语 巴西葡萄牙语 俄语 土耳其语
            "{9ACA2843-A001-2052-A104-71159ABDD80F}",
            "{9ACA2843-A001-1028-A104-71159ABDD80F}",
            "{9ACA2843-A001-1029-A104-71159ABDD80F}",
            "{9ACA2843-A001-1031-A104-71159ABDD80F}",
            "{9ACA2843-A001-1033-A104-71159ABDD80F}",
            "{9ACA2843-A001-3082-A104-71159ABDD80F}",
            "{9ACA2843-A001-1036-A104-71159ABDD80F}",
            "{9ACA2843-A001-1038-A104-71159ABDD80F}",
            "{9ACA2843-A001-1040-A104-71159ABDD80F}",
            "{9ACA2843-A001-1041-A104-71159ABDD80F}",
            "{9ACA2843-A001-1042-A104-71159ABDD80F}",
            "{9ACA2843-A001-1045-A104-71159ABDD80F}",
            "{9ACA2843-A001-2070-A104-71159ABDD80F}",
            "{9ACA2843-A001-1049-A104-71159ABDD80F}",
            "{9ACA2843-A001-1055-A104-71159ABDD80F}"
        };

        /// <summary>
        /// Uses the same fifteen-position layout as the other 2014 arrays. Index 4 is the English
        /// slot and index 14 is the last one.
        /// </summary>
        public readonly static String[] s2014EDUGUID =
        {
            //简体中文 繁體中文 捷克语 德语 英语 西班牙语 法语 匈牙利语 意大利语 日语 韩语 波兰语 巴西葡萄牙语 俄语 土耳其语
            "{9ACA2843-A101-2052-A001-71159ABDD80F}",
            "{9ACA2843-A101-1028-A001-71159ABDD80F}",
            "{9ACA2843-A101-1029-A001-71159ABDD80F}",
            "{9ACA2843-A101-1031-A001-71159ABDD80F}",
            "{9ACA2843-A101-1033-A001-71159ABDD80F}",
            "{9ACA2843-A101-3082-A001-71159ABDD80F}",
            "{9ACA2843-A101-1036-A001-71159ABDD80F}",
            "{9ACA2843-A101-1038-A001-71159ABDD80F}",
            "{9ACA2843-A101-1040-A001-71159ABDD80F}",
            "{9ACA2843-A101-1041-A001-71159ABDD80F}",
            "{9ACA2843-A101-1042-A001-71159ABDD80F}",
            "{9ACA2843-A101-1045-A001-71159ABDD80F}",
            "{9ACA2843-A101-2070-A001-71159ABDD80F}",
             "{9ACA2843-A101-1049-A001-71159ABDD80F}",
             "{9ACA2843-A101-1055-A001-71159ABDD80F}"
        };

        /// <summary>
        /// Uses the same language order and length as the other 2014 arrays. The comma before the
        /// closing brace adds no element.
        /// </summary>
        public readonly static String[] s2014ArcGUID =
        {
            //简体中文 繁體中文 捷克语 德语 英语 西班牙语 法语 匈牙利语 意大利语 日语 韩语 波兰语 巴西葡萄牙语 俄语 土耳其语
            "{9ACA2843-A201-2052-A001-71159ABDD80F}",
            "{9ACA2843-A201-1028-A001-71159ABDD80F}",
            "{9ACA2843-A201-1029-A001-71159ABDD80F}",
            "{9ACA2843-A201-1031-A001-71159ABDD80F}",
            "{9ACA2843-A201-1033-A001-71159ABDD80F}",
            "{9ACA2843-A201-3082-A001-71159ABDD80F}",
            "{9ACA2843-A201-1036-A001-71159ABDD80F}",
            "{9ACA2843-A201-1038-A001-71159ABDD80F}",
            "{9ACA2843-A201-1040-A001-71159ABDD80F}",
            "{9ACA2843-A201-1041-A001-71159ABDD80F}",
            "{9ACA2843-A201-1042-A001-71159ABDD80F}",
            "{9ACA2843-A201-1045-A001-71159ABDD80F}",
            "{9ACA2843-A201-2070-A001-71159ABDD80F}",
            "{9ACA2843-A201-1049-A001-71159ABDD80F}",
            "{9ACA2843-A201-1055-A001-71159ABDD80F}"
            ,};

        /// <summary>
        /// Uses the same fifteen-position language order as the other 2014 tables. Keep it aligned
        /// with them if any entry is changed.
        /// </summary>
        public readonly static String[] s2014ArcEDUGUID =
        {
            //简体中文 繁體中文 捷克语 德语 英语 西班牙语 法语 匈牙利语 意大利语 日语 韩语 波兰语 巴西葡萄牙语 俄语 土耳其语
            "{9ACA2843-A301-2052-A001-71159ABDD80F}",
            "{9ACA2843-A301-1028-A001-71159ABDD80F}",
            "{9ACA2843-A301-1029-A001-71159ABDD80F}",
            "{9ACA2843-A301-1031-A001-71159ABDD80F}",
            "{9ACA2843-A301-1033-A001-71159ABDD80F}",
            "{9ACA2843-A301-3082-A001-71159ABDD80F}",
            "{9ACA2843-A301-1036-A001-71159ABDD80F}",
            "{9ACA2843-A301-1038-A001-71159ABDD80F}",
            "{9ACA2843-A301-1040-A001-71159ABDD80F}",
            "{9ACA2843-A301-1041-A001-71159ABDD80F}",
            "{9ACA2843-A301-1042-A001-71159ABDD80F}",
            "{9ACA2843-A301-1045-A001-71159ABDD80F}",
            "{9ACA2843-A301-2070-A001-71159ABDD80F}",
            "{9ACA2843-A301-1049-A001-71159ABDD80F}",
            "{9ACA2843-A301-1055-A001-71159ABDD80F}"
        };

        //简体中文 繁體中文 捷克语 德语 英语 西班牙语 法语 匈牙利语 意大利语 日语 韩语 波兰语 巴西葡萄牙语 俄语 土耳其语
        public readonly static string s2015CoreGUID = "{A032FD8E-A001-0000-A001-5BBA1F251080}";   
        /// <summary>
        /// Get2015ProductGUID reads this array by position. The blank lines inside the initializer
        /// are only layout; the array still holds 15 entries, and index 4 is the one returned for
        /// en_US.
        /// </summary>
        public readonly static string[] s2015GUID =
        {
            //简体中文 繁體中文 捷克语 德语 英语 西班牙语 法语 匈牙利语 意大利语 日语 韩语 波兰语 巴西葡萄牙语 俄语 土耳其语
             "{A032FD8E-A001-2052-A101-5BBA1F251080}",
            "{A032FD8E-A001-1028-A101-5BBA1F251080}",

             "{A032FD8E-A001-1029-A101-5BBA1F251080}",
             "{A032FD8E-A001-1031-A101-5BBA1F251080}",

             "{A032FD8E-A001-1033-A101-5BBA1F251080}",
             "{A032FD8E-A001-3082-A101-5BBA1F251080}",

            "{A032FD8E-A001-1036-A101-5BBA1F251080}",
            "{A032FD8E-A001-1038-A101-5BBA1F251080}",

            "{A032FD8E-A001-1040-A101-5BBA1F251080}",
             "{A032FD8E-A001-1041-A101-5BBA1F251080}",

             "{A032FD8E-A001-1042-A101-5BBA1F251080}",
             "{A032FD8E-A001-1045-A101-5BBA1F251080}",

             "{A032FD8E-A001-1046-A101-5BBA1F251080}",
             "{A032FD8E-A001-1049-A101-5BBA1F251080}",

             "{A032FD8E-A001-1055-A101-5BBA1F251080}"
        };


        /// <summary>
        /// Follows the fifteen-position language order of s2015GUID. The blank lines between
        /// entries do not change the count or the indices.
        /// </summary>
        public readonly static string[] s2015EDUMovieGUID =
        {
     //简体中文 繁體中文 捷克语 德语 英语 西班牙语 法语 匈牙利语 意大利语 日语 韩语 波兰语 巴西葡萄牙语 俄语 土耳其语
             "{A032FD8E-A001-2052-A104-5BBA1F251080}" ,
             "{A032FD8E-A001-1028-A104-5BBA1F251080}",

             "{A032FD8E-A001-1029-A104-5BBA1F251080}",
             "{A032FD8E-A001-1031-A104-5BBA1F251080}",

             "{A032FD8E-A001-1033-A104-5BBA1F251080}",
             "{A032FD8E-A001-3082-A104-5BBA1F251080}",

            "{A032FD8E-A001-1036-A104-5BBA1F251080}",
            "{A032FD8E-A001-1038-A104-5BBA1F251080}",

             "{A032FD8E-A001-1040-A104-5BBA1F251080}",
             "{A032FD8E-A001-1041-A104-5BBA1F251080}",

             "{A032FD8E-A001-1042-A104-5BBA1F251080}",
             "{A032FD8E-A001-1045-A104-5BBA1F251080}",

             "{A032FD8E-A001-1046-A104-5BBA1F251080}",
             "{A032FD8E-A001-1049-A104-5BBA1F251080}",

             "{A032FD8E-A001-1055-A104-5BBA1F251080}"
        };

        /// <summary>
        /// Uses the same fifteen-position language layout as the other per-language arrays, with
        /// index 0 first and index 14 last.
        /// </summary>
        public readonly static string[] s2015EDUGUID =
        {
            //简体中文 繁體中文 捷克语 德语 英语 西班牙语 法语 匈牙利语 意大利语 日语 韩语 波兰语 巴西葡萄牙语 俄语 土耳其语
            "{9ACA2843-A101-2052-A001-71159ABDD80F}",
            "{9ACA2843-A101-1028-A001-71159ABDD80F}",
            "{9ACA2843-A101-1029-A001-71159ABDD80F}",
            "{9ACA2843-A101-1031-A001-71159ABDD80F}",
            "{9ACA2843-A101-1033-A001-71159ABDD80F}",
            "{9ACA2843-A101-3082-A001-71159ABDD80F}",
            "{9ACA2843-A101-1036-A001-71159ABDD80F}",
            "{9ACA2843-A101-1038-A001-71159ABDD80F}",
            "{9ACA2843-A101-1040-A001-71159ABDD80F}",
            "{9ACA2843-A101-1041-A001-71159ABDD80F}",
            "{9ACA2843-A101-1042-A001-71159ABDD80F}",
            "{9ACA2843-A101-1045-A001-71159ABDD80F}",
            "{9ACA2843-A101-2070-A001-71159ABDD80F}",
            "{9ACA2843-A101-1049-A001-71159ABDD80F}",
            "{9ACA2843-A101-1055-A001-71159ABDD80F}"
        };

        /// <summary>
        /// Uses the same language order and length as its neighbours, so a language's index is
        /// identical across all of these tables.
        /// </summary>
        public readonly static string[] s2015ArcGUID =
        {
         //简体中文 繁體中文 捷克语 德语 英语 西班牙语 法语 匈牙利语 意大利语 日语 韩语 波兰语 巴西葡萄牙语 俄语 土耳其语
            "{9ACA2843-A201-2052-A001-71159ABDD80F}",
            "{9ACA2843-A201-1028-A001-71159ABDD80F}",
            "{9ACA2843-A201-1029-A001-71159ABDD80F}",
            "{9ACA2843-A201-1031-A001-71159ABDD80F}",
            "{9ACA2843-A201-1033-A001-71159ABDD80F}",
            "{9ACA2843-A201-3082-A001-71159ABDD80F}",
            "{9ACA2843-A201-1036-A001-71159ABDD80F}",
            "{9ACA2843-A201-1038-A001-71159ABDD80F}",
            "{9ACA2843-A201-1040-A001-71159ABDD80F}",
            "{9ACA2843-A201-1041-A001-71159ABDD80F}",
            "{9ACA2843-A201-1042-A001-71159ABDD80F}",
            "{9ACA2843-A201-1045-A001-71159ABDD80F}",
            "{9ACA2843-A201-2070-A001-71159ABDD80F}",
            "{9ACA2843-A201-1049-A001-71159ABDD80F}",
            "{9ACA2843-A201-1055-A001-71159ABDD80F}"       
        };

      /// <summary>
      /// Uses the same fifteen-entry layout as the other arrays in this class. Reordering it would
      /// break the shared positional mapping.
      /// </summary>
      public readonly static string[] s2015ArcEDUGUID =
        {
            //简体中文 繁體中文 捷克语 德语 英语 西班牙语 法语 匈牙利语 意大利语 日语 韩语 波兰语 巴西葡萄牙语 俄语 土耳其语
            "{9ACA2843-A301-2052-A001-71159ABDD80F}",
            "{9ACA2843-A301-1028-A001-71159ABDD80F}",
            "{9ACA2843-A301-1029-A001-71159ABDD80F}",
            "{9ACA2843-A301-1031-A001-71159ABDD80F}",
            "{9ACA2843-A301-1033-A001-71159ABDD80F}",
            "{9ACA2843-A301-3082-A001-71159ABDD80F}",
            "{9ACA2843-A301-1036-A001-71159ABDD80F}",
            "{9ACA2843-A301-1038-A001-71159ABDD80F}",
            "{9ACA2843-A301-1040-A001-71159ABDD80F}",
            "{9ACA2843-A301-1041-A001-71159ABDD80F}",
            "{9ACA2843-A301-1042-A001-71159ABDD80F}",
            "{9ACA2843-A301-1045-A001-71159ABDD80F}",
            "{9ACA2843-A301-2070-A001-71159ABDD80F}",
            "{9ACA2843-A301-1049-A001-71159ABDD80F}",
            "{9ACA2843-A301-1055-A001-71159ABDD80F}"      
        };

        /// <summary>
        /// Uses the same language-to-index mapping as Get2012ProductGUID, applied to s2014GUID. For
        /// example, de_DE gives s2014GUID[3] and ja_JP gives s2014GUID[9]. Any language without a
        /// case returns null.
        /// </summary>
        public static string Get2014ProductGUID(AppLanguage lan)
        {
            // The indices assume the array keeps 15 entries. If it were shortened, the higher
            // cases would throw IndexOutOfRangeException instead of returning null.
            switch (lan)
            {
                case AppLanguage.en_US:
                    return s2014GUID[4];
                case AppLanguage.zh_CN:
                    return s2014GUID[0];
                case AppLanguage.zh_TW:
                    return s2014GUID[1];
                case AppLanguage.cs_CZ:
                    return s2014GUID[2];
                case AppLanguage.de_DE:
                    return s2014GUID[3];
                case AppLanguage.es_ES:
                    return s2014GUID[5];
                case AppLanguage.fr_FR:
                    return s2014GUID[6];
                case AppLanguage.hu_HU:
                    return s2014GUID[7];
                case AppLanguage.it_IT:
                    return s2014GUID[8];
                case AppLanguage.ja_JP:
                    return s2014GUID[9];
                case AppLanguage.ko_KR:
                    return s2014GUID[10];
                case AppLanguage.pl_PL:
                    return s2014GUID[11];
                case AppLanguage.pt_BR:
                    return s2014GUID[12];
                case AppLanguage.ru_RU:
                    return s2014GUID[13];
                case AppLanguage.tr_TR:
                    return s2014GUID[14];
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// Mirrors Get2014ProductGUID over s2015GUID. For example, pt_BR gives s2015GUID[12] and
        /// ru_RU gives s2015GUID[13].
        /// </summary>
        public static string Get2015ProductGUID(AppLanguage lan)
        {
            // The index for each language must equal the one used in the 2012 and 2014 lookups,
            // because all three arrays share one language order.
            switch (lan)
            {
                case AppLanguage.en_US:
                    return s2015GUID[4];
                case AppLanguage.zh_CN:
                    return s2015GUID[0];
                case AppLanguage.zh_TW:
                    return s2015GUID[1];
                case AppLanguage.cs_CZ:
                    return s2015GUID[2];
                case AppLanguage.de_DE:
                    return s2015GUID[3];
                case AppLanguage.es_ES:
                    return s2015GUID[5];
                case AppLanguage.fr_FR:
                    return s2015GUID[6];
                case AppLanguage.hu_HU:
                    return s2015GUID[7];
                case AppLanguage.it_IT:
                    return s2015GUID[8];
                case AppLanguage.ja_JP:
                    return s2015GUID[9];
                case AppLanguage.ko_KR:
                    return s2015GUID[10];
                case AppLanguage.pl_PL:
                    return s2015GUID[11];
                case AppLanguage.pt_BR:
                    return s2015GUID[12];
                case AppLanguage.ru_RU:
                    return s2015GUID[13];
                case AppLanguage.tr_TR:
                    return s2015GUID[14];
                default:
                    break;
            }

            return null;
        }
        


        /// <summary>
        /// Resolves a product release and language to an identifier. Each release and its service
        /// packs share one identifier per language, so SP1 and SP2 resolve to the same value as the
        /// base release. Null means either the release or the language is not covered. Example:
        /// ZALDELIX_PLUS_2014_SP2 with en_US gives s2014GUID[4].
        /// </summary>
        public static string ProductID(ZaldeLixVer ver, AppLanguage lan)
        {
            // Stacked case labels with no code between them share the next return. A service-pack
            // release therefore takes the same path as its base release.
            switch (ver)
            {
                case ZaldeLixVer.ZALDELIX_PLUS_2012:
                case ZaldeLixVer.ZALDELIX_PLUS_2012_SP1:
                case ZaldeLixVer.ZALDELIX_PLUS_2012_SP2:
                    // The language lookup's result is returned unchanged, null included. For
                    // instance, ZALDELIX_PLUS_2012_SP1 with ko_KR ends at s2012GUID[10].
                    return Get2012ProductGUID(lan);
                case ZaldeLixVer.ZALDELIX_PLUS_2014:
                case ZaldeLixVer.ZALDELIX_PLUS_2014_SP1:
                case ZaldeLixVer.ZALDELIX_PLUS_2014_SP2:
                    // For example, ZALDELIX_PLUS_2014_SP1 with fr_FR lands here and returns
                    // s2014GUID[6].
                    return Get2014ProductGUID(lan);
                case ZaldeLixVer.ZALDELIX_PLUS_2015:
                case ZaldeLixVer.ZALDELIX_PLUS_2015_SP1:
                case ZaldeLixVer.ZALDELIX_PLUS_2015_SP2:
                    // For example, ZALDELIX_PLUS_2015 with hu_HU returns s2015GUID[7]. A release
                    // value without a label in one of these groups goes to default instead.
                    return Get2015ProductGUID(lan);
                default:
                    break;
            }
            // Reached for any ZaldeLixVer value not listed in the switch. In that case the
            // language is never consulted.
            return null;
        }
    }
}
