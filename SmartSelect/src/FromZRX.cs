/*
 * Looks up localized strings by numeric ID through the native LoadResourceString export and caches
 * each result in a static Hashtable, so a repeated ID skips the native call. When m_DetectRes is
 * false, the caller's default is returned and the cache is neither read nor filled.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using Microsoft.VisualBasic.CompilerServices;


public class FromZRX
{
    [DllImport("dotNetAppUtils.dll", EntryPoint = "LoadResourceString", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
    public static extern string LoadResourceString(uint ID, [MarshalAs(UnmanagedType.LPWStr)] string strDefault);

    public static bool m_DetectRes = true;
    /// <summary>
    /// Keyed by the boxed uint ID. It is shared by all callers and never cleared.
    /// </summary>
    private static Hashtable m_ResTable = new Hashtable();
    public static string LoadRes(uint ID, string strDefault)
    {


        string returnRes;

        if (m_DetectRes)
        {
            if ((m_ResTable.Contains(ID)))
            {
                returnRes = Conversions.ToString(m_ResTable[ID]);
            }
            else
            {
                string str = LoadResourceString(ID, strDefault);
                returnRes = str;

                // Only the first string loaded for an ID is stored, so a later call with the same
                // ID but a different default still gets that first string.
                m_ResTable[ID]=str;
            }
        }
        else
        {
            returnRes = strDefault;
        }

        return returnRes;
    }
}
