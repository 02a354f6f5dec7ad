/*
 * Opens, creates and writes Windows registry keys through Microsoft.Win32. Framework failures
 * become SystemRegisterException, and bad arguments become InvalidArgException or
 * LogicalException. A text path such as HKEY_CURRENT_USER\Software\App is split into a hive name
 * and a subkey, the hive is matched to one of the Registry root keys, and opening falls back to
 * creation when the caller allows it. One shared separator field is used for splitting paths and
 * for building key paths in messages. Keys returned here belong to the caller, who should dispose
 * them.
 */
using System;
using System.IO;
using Microsoft.Win32;

using ZwBase;
using ZwBase.Metadata;

namespace ZwWinBase
{
    #region exception
    /**************************************************************************
     * 
     * System Register Exceptions  
     * 
    **************************************************************************/
    [ProgramInfo("JaneRoe", "0.1")]
    public class SystemRegisterException : ZwException
    {
        /// <summary>
        /// Critical fault whose message names the key path and then appends the caller's
        /// description.
        /// </summary>
        public SystemRegisterException(String cls, String func, String key, String desc)
            : base(cls, func, String.Format("Fail to access key \"{0}\"\n{1}", key, desc),
                    FaultLevel.Critical)
        { }
    }
    #endregion

    // Holds no state besides the separator constant.
    [ProgramInfo("JaneRoe", "0.1")]
    #region SystemRegistry
    /**************************************************************************
     * 
     * System Register
     * 
    **************************************************************************/
    public static class SystemRegistry
    {
        /// <summary>
        /// OpenRegistry uses this for trimming, splitting and building error paths.
        /// GetRegistryKeyName uses its own backslash literal and ignores this field.
        /// </summary>
        public static readonly Char s_cSpliter = '\\';
  
        #region Get Name inside of register
        /// <summary>
        /// Returns the last segment of the key's full name. A key named
        /// "HKEY_CURRENT_USER\Software\App" gives "App".
        /// </summary>
        public static String GetRegistryKeyName(RegistryKey key)
        {
            if (key == null) throw new InvalidArgException("SystemRegistry", "GetRegistryKeyName", "null registry key 'key'");
            return SystemRegistry.GetRegistryKeyName(key.Name);
        }
        public static String GetRegistryKeyName(String path)
        {
            if (path == null) throw new InvalidArgException("SystemRegistry", "GetRegistryKeyName", "null registry path 'path'");
            // A name with no backslash, such as a hive name, comes back whole. A trailing
            // backslash gives an empty string.
            int iPos = path.LastIndexOf('\\');
            if (iPos < 0) return path;
            else return path.Substring(iPos + 1);
        }
        #endregion
        #region Set Value to register
        /// <summary>
        /// Writes a value under parentKey, which must have been opened writable; otherwise the
        /// UnauthorizedAccessException is reported as SystemRegisterException.
        /// </summary>
        public static void SetValue(RegistryKey parentKey, String keyName, Object value, RegistryValueKind valueType)
        {
            if (parentKey == null) throw new InvalidArgException("SystemRegistry", "SetValue", "invalid argument");
            // A null name becomes the empty string, which addresses the key's default value.
            if (keyName == null) keyName = String.Empty;
            // Failures are collected into one message and raised once below. Other exceptions,
            // such as an ArgumentException for a value that does not fit valueType, pass through
            // unchanged.
            String strMsg = null;
            try
            {
                parentKey.SetValue(keyName, value, valueType);
            }
            catch (UnauthorizedAccessException uae)
            {
                strMsg = uae.Message;
            }
            catch (System.Security.SecurityException se)
            {
                strMsg = se.Message;
            }
            catch (IOException ioe)
            {
                strMsg = ioe.Message;
            }

            if (!String.IsNullOrEmpty(strMsg))
                throw new SystemRegisterException("SystemRegistry", "SetValue", parentKey.Name,
                    string.Format("please make sure that you are authorized to access system registry.\nSystem exception:\n{0}",
                    strMsg));
        }
        #endregion
        #region Open system register
        /// <summary>
        /// The first segment must be a hive name, matched ignoring case. For example,
        /// "\HKEY_LOCAL_MACHINE\Software\App\" gives root HKEY_LOCAL_MACHINE and subkey
        /// "Software\App".
        /// </summary>
        public static RegistryKey OpenRegistry(String path, bool bOpenReadOnly, bool bCreateIfNotExists)
        {
            if (String.IsNullOrEmpty(path)) throw new InvalidArgException("SystemRegistry", "OpenRegistry", "null registry path 'path'");

            // Trimming drops leading and trailing backslashes, so the first separator found ends
            // the hive name.
            path = path.Trim(SystemRegistry.s_cSpliter);
            int iPos = path.IndexOf(SystemRegistry.s_cSpliter);

            String strHeader = null;
            String strLeft = null;

            // A bare hive name leaves strLeft null, which the overload called at the end rejects
            // with InvalidArgException, so a hive itself cannot be opened this way.
            if (iPos < 0)
                strHeader = path;
            else
            {
                if (iPos == 0) throw new InvalidArgException("SystemRegistry", "OpenRegistry", String.Format("\"{0}\" is not a registry path", path));
                else
                {
                    strHeader = path.Substring(0, iPos);
                    strLeft = path.Substring(iPos + 1, path.Length - iPos - 1);
                }
            }

            RegistryKey rootKey = null;

            // Only the full hive names of the Registry root keys match; short forms such as HKCU
            // are rejected below.
            if (strHeader.Equals(Registry.CurrentUser.Name, StringComparison.CurrentCultureIgnoreCase))
                rootKey = Registry.CurrentUser;
            else if (strHeader.Equals(Registry.LocalMachine.Name, StringComparison.CurrentCultureIgnoreCase))
                rootKey = Registry.LocalMachine;
            else if (strHeader.Equals(Registry.CurrentConfig.Name, StringComparison.CurrentCultureIgnoreCase))
                rootKey = Registry.CurrentConfig;
            else if (strHeader.Equals(Registry.ClassesRoot.Name, StringComparison.CurrentCultureIgnoreCase))
                rootKey = Registry.ClassesRoot;
            else if (strHeader.Equals(Registry.PerformanceData.Name, StringComparison.CurrentCultureIgnoreCase))
                rootKey = Registry.PerformanceData;
            else
                throw new InvalidArgException("SystemRegistry", "OpenRegistry", String.Format("unrecognized root :\"{0}\"", strHeader));

            return SystemRegistry.OpenRegistry(rootKey, strLeft, bOpenReadOnly, bCreateIfNotExists);
        }
        /// <summary>
        /// Opens subKey, or creates it when it is missing and bCreateIfNotExists is set. Creating
        /// needs write access, so asking for read-only together with creation raises
        /// LogicalException. Returns null when the key is missing and creation was not requested.
        /// </summary>
        public static RegistryKey OpenRegistry(RegistryKey rootKey, String subKey, bool bOpenReadOnly, bool bCreateIfNotExists)
        {
            if (rootKey == null || String.IsNullOrEmpty(subKey)) throw new InvalidArgException("SystemRegistry", "OpenRegistry", "null root key 'rootKey' or invalid subKey");
            if (bOpenReadOnly && bCreateIfNotExists) throw new LogicalException("SystemRegistry", "SearchAndOpenRegistry", "you can't create sub registry keys unless you open it as writable mode");

            RegistryKey rk = null;
            rk = SystemRegistry.OpenRegistry(rootKey, subKey, bOpenReadOnly);
            if (rk == null)
            {
                if (!bCreateIfNotExists) return null;
                rk = SystemRegistry.CreateSubKey(rootKey, subKey);
            }
            return rk;
        }
        /// <summary>
        /// Opens writable unless bOpenReadOnly is set, and returns null when the subkey does not
        /// exist. Security and disposed-key failures become SystemRegisterException naming
        /// rootKey.Name + "\" + subKey.
        /// </summary>
        public static RegistryKey OpenRegistry(RegistryKey rootKey, String subKey, bool bOpenReadOnly)
        {
            if (rootKey == null || String.IsNullOrEmpty(subKey)) throw new InvalidArgException("SystemRegistry", "OpenRegistry", "null root key 'rootKey' or invalid subKey");

            RegistryKey rk = null;
            String strOSExMessage = null;
            bool bCatch = false;
            try
            {
                rk = rootKey.OpenSubKey(subKey, !bOpenReadOnly);
            }
            catch (System.Security.SecurityException se)
            {
                strOSExMessage = se.Message;
                rk = null;
                bCatch = true;
            }
            catch (ObjectDisposedException ode)
            {
                strOSExMessage = ode.Message;
                rk = null;
                bCatch = true;
            }
            if (bCatch)
                throw new SystemRegisterException("SystemRegistry", "OpenRegistry", rootKey.Name + SystemRegistry.s_cSpliter + subKey,
                        string.Format("please make sure that you are authorized to access system registry.\nSystem exception:\n{0}",
                        (strOSExMessage == null ? "No system exception" : strOSExMessage)));

            return rk;
        }
        #endregion
        #region Create Register Key
        /// <summary>
        /// Creates subKey along with any missing intermediate keys, or opens it if it already
        /// exists, and returns it writable. Security, access, IO and disposed-key failures all
        /// become one SystemRegisterException.
        /// </summary>
        public static RegistryKey CreateSubKey(RegistryKey rootKey, String subKey)
        {
            if (rootKey == null || String.IsNullOrEmpty(subKey)) throw new InvalidArgException("SystemRegistry", "CreateSubKey", "null root key 'rootKey' or invalid subKey");
            RegistryKey rk = null;
            String strOSExMessage = null;
            bool bCatch = false;
            try
            {
                rk = rootKey.CreateSubKey(subKey);
            }
            catch (System.Security.SecurityException se)
            {
                strOSExMessage = se.Message;
                rk = null;
                bCatch = true;
            }
            catch (UnauthorizedAccessException uae)
            {
                strOSExMessage = uae.Message;
                rk = null;
                bCatch = true;
            }
            catch (IOException ioe)
            {
                strOSExMessage = ioe.Message;
                rk = null;
                bCatch = true;
            }
            catch (ObjectDisposedException ode)
            {
                strOSExMessage = ode.Message;
                rk = null;
                bCatch = true;
            }
            if (bCatch)
                throw new SystemRegisterException("SystemRegistry", "CreateSubKey", rootKey.Name + SystemRegistry.s_cSpliter + subKey,
                        string.Format("please make sure that you are authorized to access system registry.\nSystem exception:\n{0}",
                        (strOSExMessage == null ? "No system exception" : strOSExMessage)));

            return rk;
        }
        #endregion
    }
    #endregion
}
