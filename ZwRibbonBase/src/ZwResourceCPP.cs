/*
 * Reads strings and icons from a native DLL. The module handle is taken in the constructor and
 * released by the finalizer through DestroyRes. While that handle is zero, every lookup returns
 * null, or an empty string for strings. Strings come from LoadString into a 1024-byte buffer.
 * Icons are copied out of the module's resource data and decoded, and the first frame that matches
 * the requested size is returned.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Resources;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ZwRibbonBase
{
    /// <summary>
    /// CPP dll
    /// </summary>
    public class ZwResourceCPP : ZwResource
    {
        
       
        private IntPtr m_hLib = IntPtr.Zero;
        /// <summary>
        /// Reused by every string lookup and cleared before each LoadString call.
        /// </summary>
        protected byte[] bt = new byte[1024];

        /// <summary>
        /// Builds an integer resource identifier; the value is first truncated to a signed 16-bit
        /// number.
        /// </summary>
        private static IntPtr MAKEINTRESOURCE(int nID) 
        { 
           return   (new IntPtr((Int16)(nID))); 
        }

        public ZwResourceCPP(string sFileName)
        {
            FileName = sFileName;

            try
            {
                m_hLib = Win32.LoadLibrary(sFileName);
            }
            catch (System.Exception)
            {
                DestroyRes();
            }
        }
        ~ZwResourceCPP()
        {
            DestroyRes();
        }
        /// <summary>
        /// Clears the handle after freeing it, so a repeated call does not free the module twice.
        /// </summary>
        private void DestroyRes()
        {
            if (IntPtr.Zero != m_hLib)
            {
                Win32.FreeLibrary(m_hLib);
            }
            m_hLib = IntPtr.Zero;
        }

        private System.Windows.Media.ImageSource GetIconFromCppResDll(string sRes, System.Drawing.Size size)
        {
            ImageSource image = null;
            // Looks up the named resource of integer type 10; a missing resource returns null
            // before anything is loaded.
            IntPtr hBitMap = Win32.FindResource(m_hLib, sRes, MAKEINTRESOURCE(10));

            if (hBitMap == IntPtr.Zero) 
                return null;
            IntPtr hRedBitMap = Win32.LoadResource(m_hLib, hBitMap);
            Win32.LockResource(hRedBitMap);
            uint uiSize = Win32.SizeofResource(m_hLib, hBitMap);//大小

            byte[] by = new byte[uiSize];
            Marshal.Copy(hRedBitMap, by, 0, (int)uiSize);
            Stream stream = new MemoryStream(by);

            IconBitmapDecoder decoder = new IconBitmapDecoder(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
          
            // Only an exact width and height match counts, so an icon that holds only a 32x32
            // frame returns null for a 16x16 request.
            foreach(var frame in decoder.Frames)
            {
                if(frame.Width == size.Width  && frame.Height == size.Height)
                {
                    image = frame;
                    break;
                }
            }
            return image;
        }

        public override  object GetResource(string sID, EnumResourceType eType, System.Drawing.Size sSize)
        {
            if (IntPtr.Zero == m_hLib || string.IsNullOrEmpty(sID))
            {
                if (eType != EnumResourceType.RT_String)
                {
                    return null;
                }
                else
                    return string.Empty;
            }
            
            object data = null;
            switch (eType)
            {
                case EnumResourceType.RT_String:
                    // The ID must be a decimal number; Convert.ToUInt32 throws on text such as
                    // "OPEN" or on negative values.
                    uint uid = Convert.ToUInt32(sID);
                    Array.Clear(bt, 0, bt.Length);
                    Win32.LoadString(m_hLib, uid, bt, 1024);

                    // The text ends at the first zero byte, or spans all 1024 bytes if there is
                    // none.
                    int len = Array.IndexOf(bt, (byte)0);
                    if (len < 0)
                        len = bt.Length;
                    data = Encoding.Default.GetString(bt, 0, len);
                    break;
                case EnumResourceType.RT_Image:
                case EnumResourceType.RT_Icon:
                    data = GetIconFromCppResDll(sID, sSize);
                    break;
                default:
                    break;

            }
            return data;
        }
       
    }
}
