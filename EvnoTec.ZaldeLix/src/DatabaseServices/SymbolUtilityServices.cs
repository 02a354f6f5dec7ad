using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed partial class SymbolUtilityServices
    {
        /// <summary>
        /// Returns the name of a Block symbol table record from 
        /// the specified path name.
        /// </summary>
        /// <param name="pathName">Path name</param>
        public static string GetBlockNameFromInsertPathName(string pathName)
        {
            // Strips only a trailing .DXF or .DWG, in any case; other extensions stay in the
            // returned name.
            return GetSymbolNameFromPathName(pathName, "DXF;DWG");
        }
        /// <summary>
        /// Not supported; always returns String.Empty.
        /// </summary>
        /// <param name="blockName">Block symbol table record</param>
        public static string GetInsertPathNameFromBlockName(string blockName)
        {
            // The argument is ignored.
            return String.Empty;
        }
        /// <summary>
        /// Returns the maximum length in characters of
        /// a symbol table record name as determined by
        /// the compatibility mode of the system. When
        /// isNewName is true, the max length is less than or equal to 
        /// 255 characters.
        /// </summary>
        /// <param name="isNewName">True indicates new name</param>
        /// <param name="compatibilityMode">Bool compatibility mode</param>
        public static int GetMaxSymbolNameLength([MarshalAs(UnmanagedType.U1)] bool isNewName, [MarshalAs(UnmanagedType.U1)] bool compatibilityMode)
        {
            // Every member below that throws NotSupportedException fails on every call, whatever
            // its arguments.
            throw new NotSupportedException();
        }
        /// <summary>
        /// Returns the path name of a drawing from
        /// the name of a symbol by searching a path
        /// for a file with that name and extension.
        /// </summary>
        /// <param name="symbolName">Name of symbol</param>
        public static string GetPathNameFromSymbolName(string symbolName, string extensions)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Returns the name of a symbol table record
        /// from the specified path name.
        /// </summary>
        /// <param name="pathName">Path name</param>
        /// <param name="extensions">semi-colon-delimited list of symbols</param>
        public static string GetSymbolNameFromPathName(string pathName, string extensions)
        {
            // Any directory part is dropped first, so only the file name is ever returned or
            // matched.
            String filePart = Path.GetFileName(pathName);
            // A path ending in a separator, or a null or empty path, gives an empty name.
            if (String.IsNullOrEmpty(filePart))
                return String.Empty;
            // Throws NullReferenceException when extensions is null, because there is no null
            // check.
            extensions = extensions.Trim();
            // An ordinal match on "*" alone; a list such as "*;DWG" takes the list branch instead.
            if (0 == String.Compare(extensions, "*"))
            {
                // User requested that we return the file name minus last extension
                // But don't return an empty string if no dot was found.
                int indexOfLastDot = filePart.LastIndexOf(".");
                // Without a dot the whole file name is kept rather than returning an empty string.
                if (indexOfLastDot < 0)
                    return filePart;
                // Only the last extension is removed, e.g. "a.b.dwg" gives "a.b", while ".dwg"
                // gives an empty string.
                return filePart.Substring(0, indexOfLastDot);
            }
            else
            {
                // Empty entries are kept, so "DWG;" also tests "." and strips a trailing dot.
                string[] extsPortions = extensions.Split(new char[1] { ';' });
                // The first matching entry wins, so list order matters when one extension ends
                // another.
                for (int i = 0; i < extsPortions.Length; ++i)
                {
                    // The dot is added here, so entries are given without one; "DWG" matches
                    // "plan.dwg" and gives "plan".
                    String ext = "." + extsPortions[i];
                    // Search for the extension, case insensitive
                    if (filePart.EndsWith(ext, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // found it: return the string minus the extension
                        return filePart.Substring(0, filePart.Length - ext.Length);
                    }
                }
            }
            // return the name part
            return filePart;
        }
        /// <summary>
        /// Returns true if a name corresponds to a Layout.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsBlockLayoutName(string name)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Returns true if the specified database
        /// exceeds older style naming conventions.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsCompatibilityMode(Database database)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Returns true if a name is a valid RegApp name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsRegAppZcadName(string name)
        {
            // Exact, case-sensitive ordinal comparison with RegAppZcadName; a null name returns
            // false unless that value is itself null.
            return name == RegAppZcadName;
        }
        /// <summary>
        /// Returns a name normalized to the dependent
        /// symbol naming convention.
        /// </summary>
        /// <param name="dwgName">name that is depedendent</param>
        /// <param name="symbolName">name that [dwgname] depends upon</param>
        public static string MakeDependentName(string dwgName, string symbolName)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Returns a legal name for a new symbol.
        /// </summary>
        public static string PreValidateSymbolName(string symname, [MarshalAs(UnmanagedType.U1)]bool preserveCase)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Returns a name corrected to work in an
        /// extended naming environment.
        /// </summary>
        public static string RepairPreExtendedSymbolName(string oldName, [MarshalAs(UnmanagedType.U1)]bool allowVerticalBar)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Returns a name corrected for compatibility mode.
        /// </summary>
        public static string RepairSymbolName(string oldName, [MarshalAs(UnmanagedType.U1)]bool allowVerticalBar)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Returns error status for a compatible symbol
        /// name.
        /// </summary>
        public static ErrorStatus ValidateCompatibleSymbolName(string name, [MarshalAs(UnmanagedType.U1)]bool isNewName, [MarshalAs(UnmanagedType.U1)]bool allowVerticalBar, [MarshalAs(UnmanagedType.U1)]bool compatibilityMode)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Validates that an extended naming convention name is proper.
        /// </summary>
        public static void ValidatePreExtendedSymbolName(string name, [MarshalAs(UnmanagedType.U1)]bool allowVerticalBar)
        {
            throw new NotSupportedException();
        }
    }
}
