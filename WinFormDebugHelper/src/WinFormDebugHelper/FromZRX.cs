/*
 * Fetches resource strings through a native call and caches each result by ID; when m_DetectRes is
 * false, callers get their fallback text instead.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections;
using System.Runtime.InteropServices;

namespace WinFormDebugHelper.WinFormDebugHelper
{
    public class FromZRX
    {
        /// <summary>
        /// WinFormDebugHelper clears this when its probe lookup throws.
        /// </summary>
        public static bool m_DetectRes = true;
        static Hashtable m_ResTable = new Hashtable();
        [DllImport("dotNetAppUtils.dll", EntryPoint = "LoadResourceString", CharSet = CharSet.Auto, SetLastError = true)]
        public extern static string LoadResourceString(uint ID, [MarshalAs(UnmanagedType.LPWStr)] string strDefault);
        public static string LoadRes(uint ID, string strDefault)
        {
            string result;
            if (m_DetectRes)
            {
                // The first lookup for an ID fixes its cached value, so a later call with a
                // different default still gets the first result.
                if (m_ResTable.Contains(ID))
                {
                    result = Conversions.ToString(m_ResTable[ID]);
                }
                else
                {
                    string strRes = LoadResourceString(ID, strDefault);
                    result = strRes;
                    m_ResTable.Add(ID, strRes);
                }
            }
            else
            {
                result = strDefault;
            }
            return result;
        }
    }
}
