/*
 * Declares imports from kernel32 and ZWUINFO.DLL, and wraps the ZWUINFO export that returns a
 * program version string so that its native pointer comes back as a managed string.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace ZwWinBase
{
    /// <summary>
    /// 处理与dll函数相关的操作
    /// </summary>
    public static class DllFunList
    {
        /// <summary>
        /// 通过Windows API 加载动态链接库
        /// 动态链接库句柄
        /// </summary>
        [DllImport("kernel32", EntryPoint = "LoadLibrary")]  
        public static extern IntPtr LoadLibrary(string lpFileName);

        /// <summary>
        /// 释放动态链接库
        /// </summary>
        [DllImport("kernel32", EntryPoint = "FreeLibrary", SetLastError = true)]
        public static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// 获取程序版本号
        /// </summary>
        [DllImport("ZWUINFO.DLL", EntryPoint = "?GetZcadProgramVersionString@@YAPEB_WXZ", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetZcadProgramVersionString();

        public static string GetZcadVersionString()
        {
            string resultStr = String.Empty;
            try
            {
                IntPtr ptr = GetZcadProgramVersionString();
                // Reads UTF-16 characters up to the terminating null character. A zero pointer
                // yields null instead of a string.
                resultStr = Marshal.PtrToStringUni(ptr);
            }
            catch (Exception ex)
            {
                // Any failure, including the DLL or its entry point not being found, is rethrown
                // as a plain Exception whose message holds the original exception's full text.
                throw new Exception(ex.ToString());
            }
            return resultStr;
        }
    }
}
