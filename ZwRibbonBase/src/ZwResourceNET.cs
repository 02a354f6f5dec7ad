/*
 * Serves strings and images from a compiled .resources file. The constructor reads every entry
 * into the inherited m_DicRes once, so lookups never touch the file again. GetResource returns
 * strings as they are stored, and returns images at their original size when Size.Empty is passed.
 * For any other size it hands off to GetIconImageBySize, which picks a frame of an icon, or
 * accepts a bitmap only when its width equals the requested size.
 */
using System;
using System.Collections;
using System.Linq;
using System.Resources;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows;
using System.IO;
using System.Drawing;
namespace ZwRibbonBase
{
    /// <summary>
    /// .net  resources
    /// </summary>
    public class ZwResourceNET : ZwResource
    {
        ResourceReader m_pReader;
        public ZwResourceNET(string sFileName)
        {
            FileName = sFileName;
            if (!string.IsNullOrEmpty(FileName))
            {
                try
                {
                     m_pReader = new ResourceReader(FileName);
                    // If reading throws, for example on a missing file, the reader is dropped, but
                    // entries added before the failure stay in m_DicRes.
                    foreach (DictionaryEntry en in m_pReader)
                    {
                        m_DicRes.Add(en.Key.ToString(), en.Value);
                    }
                }
                catch (System.Exception)
                {
                    m_pReader = null;
                }
            }
        }

        public override object GetResource(string sID, EnumResourceType eType, System.Drawing.Size sSize)
        {
            if (m_DicRes == null || string.IsNullOrEmpty(sID))
            {
                if (eType != EnumResourceType.RT_String)
                {
                    return null;
                }
                else
                    return string.Empty;
            }
            else
            {
                // A missing key gives null, or string.Empty when a string was asked for.
                if (!m_DicRes.Keys.Contains(sID))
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
                        // The stored object is returned unchanged, so a non-string entry comes
                        // back as its own type.
                        m_DicRes.TryGetValue(sID, out data);
                        break;
                    case EnumResourceType.RT_Image:
                    case EnumResourceType.RT_Icon:
                        // Size.Empty arrives here only when a caller passes it explicitly, because
                        // the two-argument overloads supply 16x16 or 32x32 for images.
                        if (sSize == System.Drawing.Size.Empty)
                        {
                            // 获取原始尺寸
                            if (m_DicRes.TryGetValue(sID, out data))
                                return data;
                        }
                        else
                            data = GetIconImageBySize(sID, eType, sSize.Width);
                        break;
                    default:
                        break;

                }

                return data;
            }
        }
        /// <summary>
        /// 通过资源文件中读取图片，  只有通过得到icon文件才能进行resize
        /// </summary>
        /// <param name="sRes">资源名称</param>
        /// <param name="iSize">图片大小</param>
       
        private object GetIconImageBySize(string sRes,
            EnumResourceType type, int iSize)
        {
            object res = null;
            m_DicRes.TryGetValue(sRes, out res);

            // Only Icon and BitmapImage entries can be sized; any other object returns null.
            if (res == null || !(res is System.Drawing.Icon||res is System.Windows.Media.Imaging.BitmapImage))
                return null;

            Stream stream = new System.IO.MemoryStream();
            // An Icon is saved to the stream and decoded below. A BitmapImage is returned only if
            // its width equals iSize, so a 32-pixel bitmap requested at 16 gives null.
            if (res is System.Drawing.Icon)
                (res as System.Drawing.Icon).Save(stream);
            else if (res is System.Windows.Media.Imaging.BitmapImage)
                return iSize == (res as System.Windows.Media.Imaging.BitmapImage).Width ? res : null;
            stream.Position = 0;
            IconBitmapDecoder decoder = new IconBitmapDecoder(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);

            foreach (var frame in decoder.Frames)
            {
                // Only the width is compared. The first frame with that width is returned, and
                // null is returned if none matches.
                if (iSize == frame.Width)
                {
                    return frame;
                }
            }
            return null;
        }
        
    }
}
