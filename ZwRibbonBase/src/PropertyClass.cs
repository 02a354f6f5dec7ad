/*
 * Holds the plain records behind the ribbon's lists (layers, line types, line weights, fonts,
 * styles, views, commands and files), each with a ToString that returns the text a list shows. The
 * workspace types derive from ZwCUIObjectBase. A property editor reads a node's GetProperties list
 * and writes edits back through UpdateField, which sets the matching field and then lets the base
 * send dirty and name-changed messages through ZwWpfHelp.m_MsgCenter. Clone builds copies whose
 * nested containers are cloned item by item and whose UID is a fresh GUID. ZwFileInfo wraps a
 * path, loads its shell icon on demand, and rebuilds a DWG file's embedded preview as a BMP image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;


namespace ZwRibbonBase
{
    #region LayerMetaInfo Class
    /// <summary>
    /// Layer Color information
    /// </summary>
    public class LayerMetaInfo
    {
        /// <summary>
        /// Layer Color
        /// </summary>
        public System.Windows.Media.Color LayerColor;

        /// <summary>
        /// Layer Color name in AutoCAD
        /// </summary>
        public string ColorName;

        /// <summary>
        /// Acad Color Index
        /// </summary>
        public short ColorIndex;

        /// <summary>
        /// ZaldeLix Color object
        /// </summary>
        public Object zcColor;

        /// <summary>
        /// Indicates that the color is VARIED
        /// </summary>
        public bool m_IsVaried;

        /// <summary>
        /// Indicates that the color is OTHER
        /// </summary>
        public bool m_IsOther;

        /// <summary>
        /// Constructor
        /// </summary>
        public LayerMetaInfo()
        {
            LayerColor = System.Windows.Media.Colors.White;
            ColorName = "";
            // ColorIndex starts at -1, so a caller can tell that no index has been set yet.
            ColorIndex = -1;
            zcColor = null;
            m_IsVaried = false;
            m_IsOther = false;
        }

        /// <summary>
        /// Retrieves the string to display on the user interface.
        /// </summary>
        /// <returns>Layer color name</returns>
        public override string ToString()
        {
            // Returns ColorName unchanged, so a fresh instance shows as an empty string in a list.
            return ColorName;
        }
    }//end class
    #endregion

    #region Layer class
    /// <summary>
    /// Structure to hold AutoCAD layer information.
    /// </summary>
    public class LayerInfo
    {
        /// <summary>
        /// Held as a plain Object. Clone does not copy it, so a cloned layer has a null ObjectId.
        /// </summary>
        public Object ObjectId;

        /// <summary>
        /// Indicates if the layer is On or Off
        /// </summary>        
        public bool IsSwitchOn;

        /// <summary>
        /// Indicates if the layer is Frozen
        /// </summary>        
        public bool IsFrozen;

        /// <summary>
        /// Indicates if the layer is Locked
        /// </summary>        
        public bool IsLocked;

        /// <summary>
        /// Color of the layer
        /// </summary>        
        public System.Windows.Media.Color LayerColor;

        /// <summary>
        /// Name of the layer
        /// </summary>        
        public string LayerName;

        /// <summary>
        /// Indicates if the layer is frozen in the current view.
        /// </summary>        
        public bool IsLayFrozen;

        /// <summary>
        /// Indicates if the layer as Modified
        /// </summary>        
        public bool IsModified;

        /// <summary>
        /// layer order index.
        /// required for Reverse the order of layers.
        /// </summary>
        public int nIndex;

        /// <summary>
        /// nIndex and ObjectId keep their defaults, 0 and null. LayerName starts empty so ToString
        /// can read its Length.
        /// </summary>
        public LayerInfo()
        {
            IsFrozen = false;
            IsSwitchOn = false;
            IsLocked = false;
            IsLayFrozen = false;
            LayerColor = System.Windows.Media.Colors.White;
            LayerName = "";
            IsModified = false;

        }

        public override string ToString()
        {
            // Names over 30 characters are cut for display. A 35-character name returns its first
            // 30 characters plus "...", 33 in all. A name of exactly 30 characters is returned
            // whole.
            if (LayerName.Length > 30)
            {
                return LayerName.Substring(0, 30) + "...";
            }
            return LayerName;
        }

        /// <summary>
        /// Copies the four state flags, the color, the name and the index into a new LayerInfo.
        /// ObjectId and IsModified are not copied, so the copy starts with a null id and IsModified
        /// false.
        /// </summary>
        public LayerInfo Clone()
        {
            LayerInfo lr = new LayerInfo();
            lr.IsFrozen = IsFrozen;
            lr.IsLayFrozen = IsLayFrozen;
            lr.IsLocked = IsLocked;
            lr.IsSwitchOn = IsSwitchOn;
            lr.LayerColor = LayerColor;
            lr.LayerName = LayerName;
            lr.nIndex = nIndex;

            return lr;
        }

    }
    #endregion

    #region LineTypeInfo class
    /// <summary>
    /// Line type entry for a list: a name, an object id held as Object, a native bitmap handle and
    /// a list position.
    /// </summary>
    public class LineTypeInfo
    {      
        public bool IsModified;
        public string LtypeName;
        public Object ObjId;
        /// <summary>
        /// IntPtr.Zero means no bitmap handle has been assigned.
        /// </summary>
        public IntPtr hBitmap = IntPtr.Zero;
        public int nIndex;

        public LineTypeInfo()
        {
            IsModified = false;
            LtypeName = "";
            ObjId = null;
            hBitmap = IntPtr.Zero;
        }

        public override string ToString()
        {
            return LtypeName;
        }

        /// <summary>
        /// Copies only LtypeName and nIndex. The copy has IsModified false, a null ObjId and
        /// hBitmap IntPtr.Zero, so it never shares the source's native handle.
        /// </summary>
        public LineTypeInfo Clone()
        {
            LineTypeInfo lt = new LineTypeInfo();
            lt.LtypeName = LtypeName;
            lt.nIndex = nIndex;

            return lt;
        }
    }
    #endregion

    #region LineWeightInfo class
    /// <summary>
    /// Line weight entry for a list: the display name, an integer weight value, an icon handle and
    /// a list position.
    /// </summary>
    public class LineWeightInfo
    {
        public string LWName;
        public int LWValue;
        /// <summary>
        /// icon handle.
        /// </summary>
        public IntPtr hBitmap = IntPtr.Zero;
        public int nIndex;

        public LineWeightInfo()
        {
            LWName = "";
            hBitmap = IntPtr.Zero;
        }

        public override string ToString()
        {
            return LWName;
        }

        /// <summary>
        /// Copies only LWName and nIndex. LWValue is 0 in the copy and hBitmap is IntPtr.Zero.
        /// </summary>
        public LineWeightInfo Clone()
        {
            LineWeightInfo lw = new LineWeightInfo();
            lw.LWName = LWName;
            lw.nIndex = nIndex;

            return lw;
        }
    }
    #endregion

    /// <summary>
    /// Font entry whose ToString gives sName, with an object id and an optional native bitmap
    /// handle.
    /// </summary>
    public class FontMetaInfo
    {        
        public Object ObjectId;

        public string sName;         

        public IntPtr bmpHandle = IntPtr.Zero;
      
        public FontMetaInfo()
        {
            sName = "";
            bmpHandle = IntPtr.Zero;
        }

        /// <summary>
        /// Retrieves the string to display on the user interface.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return sName;
        }
        }
    #region DimStyleInfo class
    /// <summary>
    /// Structure to hold dim style information.
    /// </summary>
    public class DimStyleInfo
    {
        /// <summary>
        /// Null until assigned. The constructor below sets it to null explicitly.
        /// </summary>
        public Object ObjectId;

        public string sName;

        public DimStyleInfo()
        {
            sName = "";
            ObjectId = null;
        }

        public override string ToString()
        {
            return sName;
        }
    }
    #endregion

    #region TableStyleInfo class
    /// <summary>
    /// Table style entry shown by name, with an optional native bitmap handle.
    /// </summary>
    public class TableStyleInfo
    {
        public string sName;

        public IntPtr bmpHandle = IntPtr.Zero;

        public TableStyleInfo()
        {
            sName = "";
            bmpHandle = IntPtr.Zero;
        }

        /// <summary>
        /// Retrieves the string to display on the user interface.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return sName;
        }
    }
    #endregion

    #region ZwWpfEventArgs class
    /// <summary>
    /// Event payload that carries any object. The public _Data field backs the Data property, so
    /// both read and write the same value.
    /// </summary>
    public class ZwWpfEventArgs : EventArgs
    {

        public object _Data;

        /// <summary>
        /// Starts false. It is only stored here, for a handler to set and for the raising code to
        /// read back.
        /// </summary>
        private bool _Handle;

        public ZwWpfEventArgs(object o)
        {
            _Data = o;
        }
        public Object Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public bool Handle
        {
            get
            {
                return _Handle;
            }
            set
            {
                _Handle = value;
            }
        }
    }
    #endregion

    #region class VisualStyleInfo
    /// <summary>
    ///  class VisualStyleInfo
    /// </summary>
    public class VisualStyleInfo
    {

        public string sName;

        /// <summary>
        /// Null until the caller assigns an image. ToString uses only sName.
        /// </summary>
        public ImageSource iImage;

        public VisualStyleInfo()
        {


            sName = "";
            iImage = null;

        }

        /// <summary>
        /// Retrieves the string to display on the user interface.
        /// gets overridden to return the name.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return sName;
        }
    }
    #endregion    

    /// <summary>
    /// View entry shown by name. iType is not set by the constructor, so it stays 0 until assigned.
    /// </summary>
    public class ViewCoord
    {
        public string sName;
        public ImageSource iImage;
        public int iType;

        public ViewCoord()
        {
            sName = "";
            iImage = null;

        }
        public override string ToString()
        {
            return sName;
        }

    }

    /// <summary>
    /// Pairs a display name with a command string. The parameterless constructor leaves both null,
    /// so ToString then returns null.
    /// </summary>
    public class CommandInfo
    {
        public string sCmdName;
        public string sCmd;
        public CommandInfo()
        {

        }
        /// <summary>
        /// s1 becomes the display name that ToString returns, and s2 becomes the command string.
        /// </summary>
        public CommandInfo(string s1, string s2)
        {
            sCmdName = s1;
            sCmd = s2;
        }

        public override string ToString()
        {
            return sCmdName;
        }
    }
    /// <summary>
    /// Viewport list entry. All three fields start empty or null, so a fresh entry shows as an
    /// empty string.
    /// </summary>
    public class ViewportListInfo
    {
        public string sName;
        public string sCmd;

        public ImageSource iImage;

        public ViewportListInfo()
        {
            sName = "";
            sCmd = "";
            iImage = null;
        }
        public override string ToString()
        {
            return sName;
        }
    };

    /// <summary>
    /// Shade model entry. The constructor leaves iImage null and iType 0.
    /// </summary>
    public class ShadeModelInfo
    {
        public string sName;
        public string sCmd;
        public IntPtr bmpHandle = IntPtr.Zero;
        public BitmapImage iImage;
        public int iType;

        public ShadeModelInfo()
        {
            sName = "";
            sCmd = "";
            bmpHandle = IntPtr.Zero;
        }
        public override string ToString()
        {
            return sName; ;
        }
    }

    #region ZwFileInfo class
    //文件信息类
    public class ZwFileInfo
    {
        /// <summary>
        /// Set only by getFileInfo. It stays null until FullName is given a non-empty path that
        /// FileInfo accepts.
        /// </summary>
        private FileInfo m_info = null;//信息对象
        /// <summary>
        /// Cache for LargeIcon, filled on the first read that yields an icon.
        /// </summary>
        private ImageSource m_LargeIcon = null;//大图标

        public FileInfo Information
        {
            get
            {
                return m_info;
            }
        }

        /// <summary>
        /// Dereferences m_info, so FullName must already have produced a FileInfo. ToString reads
        /// this property too.
        /// </summary>
        public string Name
        {
            get
            {
                return m_info.Name;
            }
        }

        public System.Windows.Media.ImageSource LargeIcon
        {

            get
            {
                // Only a non-null icon is cached. If GetIcon returns null, the next read calls it
                // again.
                if (m_LargeIcon != null)
                {
                    return m_LargeIcon;
                }
                m_LargeIcon = GetIcon(true);
                return m_LargeIcon;
            }
        }


        private ImageSource m_SmallIcon = null;//小图标
        /// <summary>
        /// Same lazy caching as LargeIcon, but asks GetIcon for the small variant.
        /// </summary>
        public System.Windows.Media.ImageSource SmallIcon
        {
            get
            {
                if (m_SmallIcon != null)
                {
                    return m_SmallIcon;
                }
                m_SmallIcon = GetIcon(false);
                return m_SmallIcon;
            }
        }


        /// <summary>
        /// 获取图标
        /// </summary>
        /// <param name="IsLarge"></param>
        /// <returns></returns>
        private ImageSource GetIcon(bool IsLarge)
        {
            // First asks the shell for the path's icon. If no file exists at the path, it uses the
            // first icon in shell32.dll instead; otherwise it converts the icon the shell
            // returned. Either icon is saved to a MemoryStream and decoded by a BitmapImage. Any
            // exception gives null.
            try
            {
                Win32.SHFILEINFO shfileinfo = new Win32.SHFILEINFO();
                // The flag pair selects the large or small variant. SHGFI_ICON makes the call fill
                // shfileinfo.hIcon.
                Win32.SHGetFileInfo(m_sFullFileName, 0,
                             ref   shfileinfo, System.Runtime.InteropServices.Marshal.SizeOf(shfileinfo),
                            IsLarge ? (Win32.SHGFI_LARGEICON | Win32.SHGFI_ICON) : (Win32.SHGFI_SMALLICON | Win32.SHGFI_ICON));

                if (!File.Exists(m_sFullFileName))
                {
                    // Icon index 0 of shell32.dll in the system directory. ExtractIconEx writes
                    // one large and one small handle into the one-element arrays.
                    string sModule = System.Environment.SystemDirectory + "//shell32.dll";
                    int[] large = new int[1];
                    int[] small = new int[1];
                    Win32.ExtractIconEx(sModule, 0, large, small, 1);
                    IntPtr lpIconLarge = new IntPtr(large[0]);
                    IntPtr lpIconSmall = new IntPtr(small[0]);

                    System.Drawing.Icon gicon = null;
                    if (IsLarge)
                    {
                        gicon = Icon.FromHandle(lpIconLarge);
                    }
                    else
                    {
                        gicon = Icon.FromHandle(lpIconSmall);
                    }
                    // The stream is not closed here because it stays the BitmapImage's
                    // StreamSource.
                    MemoryStream mstream = new MemoryStream();
                    gicon.Save(mstream);
                    BitmapImage bmp2 = new BitmapImage();
                    bmp2.BeginInit();
                    bmp2.StreamSource = mstream;
                    bmp2.EndInit();
                    // Both extracted handles are destroyed after conversion, because
                    // Icon.FromHandle does not take ownership of a handle.
                    Win32.DestroyIcon(lpIconLarge);
                    Win32.DestroyIcon(lpIconSmall);
                    return bmp2;
                }
                else
                {
                    // An existing file uses the icon handle that SHGetFileInfo placed in
                    // shfileinfo.
                    Icon icon = Icon.FromHandle(shfileinfo.hIcon);
                    MemoryStream mstream = new MemoryStream();
                    icon.Save(mstream);
                    BitmapImage bmp = new BitmapImage();
                    bmp.BeginInit();
                    bmp.StreamSource = mstream;
                    bmp.EndInit();
                    return bmp;
                }
            }
            catch
            {
                return null;
            }

        }

        private string m_sFullFileName; //文件全名
        /// <summary>
        /// Setting the path refreshes m_info through getFileInfo. An empty path, or one that
        /// FileInfo rejects, keeps the previous m_info.
        /// </summary>
        public string FullName
        {
            get
            {
                return m_sFullFileName;
            }
            set
            {
                m_sFullFileName = value;
                getFileInfo();
            }
        }
        private static ImageSource m_DefLargeIcon = null;

        private static ImageSource m_DefSmallIcon = null;

        /// <summary>   
        /// 获取文件        
        /// </summary>  
        private void getFileInfo()
        {
            // A null or empty path returns before a FileInfo is built, leaving m_info as it was.
            if (string.IsNullOrEmpty(m_sFullFileName))
            {
                return;
            }

            // The FileInfo constructor throws on a malformed path, and that error is swallowed
            // here. A well-formed path to a file that does not exist still yields a FileInfo.
            try
            {
                m_info = new FileInfo(m_sFullFileName);

            }
            catch
            {
                //file name not exist!!
            }



        }

        public override string ToString()
        {
            return Name;
        }

        private ImageSource m_PreImage;
        /// <summary>
        /// Builds the preview once, from GetDwgImage's result. That image is redrawn onto a new
        /// Bitmap of the same size, saved as BMP into memory and decoded into a WPF BitmapImage. A
        /// null preview is returned without being cached, so the file is read again on the next
        /// access.
        /// </summary>
        public System.Windows.Media.ImageSource PreImage
        {
            get
            {
                if (m_PreImage != null)
                {
                    return m_PreImage;
                }
                System.Drawing.Image image = GetDwgImage(m_sFullFileName);
                if (image == null)
                {
                    return null;
                }
                System.Drawing.Bitmap pbImage = new System.Drawing.Bitmap(image.Width, image.Height);
                System.Drawing.Graphics h = System.Drawing.Graphics.FromImage(pbImage);
                h.DrawImage(image, 0, 0);
                MemoryStream mstream = new MemoryStream();
                pbImage.Save(mstream, System.Drawing.Imaging.ImageFormat.Bmp);
                BitmapImage bmp = new BitmapImage();
                bmp.BeginInit();
                bmp.StreamSource = mstream;
                bmp.EndInit();
                m_PreImage = bmp;
                return m_PreImage;
            }
        }

        /// <summary>
        /// 获得DWG文档的预览图像
        /// </summary>
        /// <param name="FileName">DWG文件名</param>
        /// <returns>DWG文档的预览图像【没有图像时返回null】</returns>
        private System.Drawing.Image GetDwgImage(string FileName)
        {
            // Rebuilds the preview stored in a DWG file as a BMP image. A pointer near the file's
            // start leads to the preview section, whose type byte decides the path. Types 2 and 3
            // give the address and length of bitmap data, which is read whole and prefixed with a
            // 14-byte BMP file header. Type 1 and any other type leave the image null. A missing
            // file or any exception also gives null.
            if (!File.Exists(FileName))
            {
                return null;
            }

            FileStream fs;
            int streamHead;
            BinaryReader br;

            int imageType;
            int imageHead;
            int imageSize;

            short nBitCount;

            Win32.BITMAPFILEHEADER bmpInfo;
            byte[] byData;

            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);//内存流           

            System.Drawing.Image image = null;
            try
            {
                // FileShare.ReadWrite lets the file be read while another process has it open for
                // writing.
                fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);//打开入文件流
                br = new BinaryReader(fs);

                fs.Seek(13, SeekOrigin.Begin);//13字节后存储预览图像首地址
                streamHead = br.ReadInt32();//图像开始的地址

                fs.Seek(streamHead + 30, SeekOrigin.Begin);//图像类型所在的地址

                imageType = br.ReadByte();
                switch (imageType)
                {
                    case 0x01:
                        break;
                    case 0x02:
                    case 0x03:
                        // The two Int32 values follow the type byte directly: first the address of
                        // the bitmap data, then its byte count.
                        imageHead = br.ReadInt32();//图像在文件中的地址
                        imageSize = br.ReadInt32();//图像大小

                        // Offset 14 into the data is the biBitCount field of the BITMAPINFOHEADER
                        // at the start of that data.
                        fs.Seek(imageHead + 14, SeekOrigin.Begin);//图像颜色位数
                        nBitCount = br.ReadInt16();//每个像素使用多少位

                        fs.Seek(imageHead, SeekOrigin.Begin);//移到图像数据开始位置
                        byData = br.ReadBytes(imageSize);//获得整个文件的二进制数据
                        br.Close();
                        fs.Close();

                        bmpInfo.bfType = 0x4d42;//BM头
                        // For 8 bits per pixel or fewer, a 4-byte-per-entry palette is counted. At
                        // 8 bits, 54 + 4*256 + imageSize gives 1078 + imageSize. At 24 bits the
                        // size is 54 + imageSize.
                        if (nBitCount < 9)
                        {
                            bmpInfo.bfSize = 54 + 4 * (int)Math.Pow(2.0, nBitCount) + imageSize;
                        }
                        else
                        {
                            bmpInfo.bfSize = 54 + imageSize;
                        }

                        bmpInfo.bfReserved1 = 0;
                        bmpInfo.bfReserved2 = 0;
                        // Fixed at 1078, the 54 header bytes plus a 256-entry palette, whatever
                        // nBitCount is.
                        bmpInfo.bfOffBits = 54 + 4 * 256;
                        // The header goes out field by field in BITMAPFILEHEADER order. The bytes
                        // read from the DWG follow directly after it.
                        bw.Write(bmpInfo.bfType);
                        bw.Write(bmpInfo.bfSize);
                        bw.Write(bmpInfo.bfReserved1);
                        bw.Write(bmpInfo.bfReserved2);

                        bw.Write(bmpInfo.bfOffBits);//将图像信息写到文件头的最后一个字段
                        bw.Write(byData);//输出位图数据到文件

                        ms.Seek(0, SeekOrigin.Begin);//将流移到最开始的位置
                        // Image.FromStream needs its stream open for as long as the image lives.
                        // The decoded image is therefore copied into a new Bitmap inside the using
                        // block, before the streams are closed.
                        using (System.Drawing.Image tmpImage = System.Drawing.Image.FromStream(ms))
                        {
                            image = new System.Drawing.Bitmap(tmpImage);
                        }
                        bw.Close();
                        ms.Close();
                        break;
                }

                // image is still null for type 1 or any type the switch does not match.
                return image;

            }
            catch (Exception) { return null; }
        }
        /// <summary>
        /// Leaves every field null. FullName must be set before Name, the icons or PreImage are
        /// read.
        /// </summary>
        public ZwFileInfo()
        {

        }
    }

    #endregion

    #region ZwTableCellInfo class
    /// <summary>
    /// Table cell color entry. It starts white with an empty name, so it shows as an empty string.
    /// </summary>
    public class ZwTableCellInfo
    {
        public System.Windows.Media.Color CellColor;
        public string ColorName;
        public ZwTableCellInfo()
        {
            CellColor = System.Windows.Media.Colors.White;
            ColorName = String.Empty;
        }
        public override string ToString()
        {
            return ColorName;
        }
    }
    #endregion

    #region ZwShadeModeComboInfo class
    /// <summary>
    /// Shade mode list entry. Index has no link to shadeModeType in this class.
    /// </summary>
    public class ZwShadeModeComboInfo
    {
        public string ShadeModeName { get; set; }

        public string ShadeModeCommand { get; set; }

        public int Index { get; set; }
        public override string ToString()
        {
            return this.ShadeModeName;
        }
        /// <summary>
        /// Numbered 0 through 6 in the order listed, from e2dWireframe to eGouraudEdges.
        /// </summary>
        public enum shadeModeType
        {
            e2dWireframe = 0,
            e3dWireframe,
            eHide,
            eFlat,
            eGouraud,
            eFlatEdges,
            eGouraudEdges
        };
    }
    #endregion

    #region UCSInfo class
    /// <summary>
    /// UCS list entry shown by szUcsName. ucsFlag is only stored here.
    /// </summary>
    public class UCSInfo
    {
        public string szUcsName;
        public int ucsFlag;
        public override string ToString()
        {
            return szUcsName;
        }
    }
    #endregion

    #region  ZwViewListInfo class
    /// <summary>
    /// Named view entry. ToString returns ViewName, which is null until set.
    /// </summary>
    public class ZwViewListInfo
    {
        public string ViewName { get; set; }
        public int Flag { get; set; }

        public override string ToString()
        {
            return this.ViewName;
        }
    }
    #endregion

    #region MenuFileSeparator Class
    /// <summary>
    /// Separator entry whose ToString returns TypeName, which is null until assigned.
    /// </summary>
    public class MenuFileSeparator
    {
        private int m_nIndex;
        private string m_strType;
        public int Index
        {
            get { return m_nIndex; }
            set { m_nIndex = value; }
        }

        public string TypeName
        {
            get { return m_strType; }
            set { m_strType = value; }
        }
        public override string ToString()
        {
            return m_strType;
        }
    }
    #endregion

    #region 类 MDVersion
    /// <summary>
    /// Three-part version record. A plain new MDVersion holds 0.0.0, while NewMDVersion starts at
    /// 18.0.0.
    /// </summary>
    public class MDVersion
    {
        public int iMajorVersion;
        public int iMinorVersion;
        public int iUserVersion;

        public static MDVersion NewMDVersion()
        {
            MDVersion mdVer = new MDVersion();
            mdVer.iMajorVersion = 18;
            mdVer.iMinorVersion = 0;
            mdVer.iUserVersion = 0;
            return mdVer;
        }
        /// <summary>
        /// Starts from NewMDVersion, but all three fields are then overwritten, so the copy equals
        /// the source.
        /// </summary>
        public MDVersion Clone()
        {
            MDVersion mdVer = MDVersion.NewMDVersion();
            mdVer.iMajorVersion = this.iMajorVersion;
            mdVer.iMinorVersion = this.iMinorVersion;
            mdVer.iUserVersion = this.iUserVersion;
            return mdVer;
        }
    }
    #endregion

    #region 类 NameInfo
    public class NameInfo
    {
        public bool bxLate;
        public string sUID;
        public string sText;

        /// <summary>
        /// Copies all three fields. The strings are immutable, so sharing them ties nothing in the
        /// copy to the source.
        /// </summary>
        public NameInfo Clone()
        {
            NameInfo nameInfo = new NameInfo();
            nameInfo.bxLate = this.bxLate;
            nameInfo.sUID = this.sUID;
            nameInfo.sText = this.sText;
            return nameInfo;
        }
        public override string ToString()
        {
            return sText;
        }
    }
    #endregion   

    /// <summary>
    /// Base for editable customization nodes. By default a node offers no properties and Clone
    /// returns null.
    /// </summary>
    public abstract class ZwCUIObjectBase
    {
        public virtual ZwObjectPropertes GetProperties()
        {
            return null;
        }
        /// <summary>
        /// Overrides assign their field first and then call this method. It always sends
        /// Msg_CUI_DataIsDirty with no sender or data. When sName equals "Name" in any letter case,
        /// it also sends Msg_CUI_NameUpdated carrying this object.
        /// </summary>
        public virtual void UpdateField(string sName, object value)
        {
            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_CUI_DataIsDirty, null, null);
            if (0 == string.Compare(sName, "Name", true))
            {
                ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_CUI_NameUpdated, this, null);
            }
        }
        public virtual ZwCUIObjectBase Clone()
        {
            return null;
        }
    }


    #region 类 ZwWorkSpaceConfig
    //workspaces
    public class ZwWorkSpaceConfig : ZwCUIObjectBase
    {
        /// <summary>
        /// Starts true. Clone carries it over.
        /// </summary>
        public bool bDisplay = true;
        public bool bMyWorkspace;
        public MDVersion mdVer = new MDVersion();
        public NameInfo Name = new NameInfo();
        public string sUID;
        //for tree view
        public override string ToString()
        {
            return this.Name.ToString();
        }
        /// <summary>
        /// Declared without override, so it hides the base Clone, and a call through a
        /// ZwCUIObjectBase reference returns null. The copy keeps bDisplay, gets a fresh UID, and
        /// gets a cloned name prefixed with the ID_RB3768 resource text and a space. bMyWorkspace
        /// and mdVer are not copied, so the copy has false and 0.0.0.
        /// </summary>
        public ZwWorkSpaceConfig Clone()
        {
            ZwWorkSpaceConfig ty = new ZwWorkSpaceConfig();
            ty.bDisplay = this.bDisplay;
            // The "N" format gives 32 hexadecimal digits with no hyphens.
            ty.sUID = Guid.NewGuid().ToString("N");
            ty.Name = this.Name.Clone();
            string sCopy = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3768", EnumResourceType.RT_String).ToString();
            ty.Name.sText = sCopy + " " + ty.Name.sText;
            return ty;
        }
    }
    #endregion

    #region class
    //popup
    public class ZwWSPop : ZwCUIObjectBase
    {
        /// <summary>
        /// A plain new MDVersion, so 0.0.0 until a value is assigned.
        /// </summary>
        public MDVersion mdVer = new MDVersion();
        public string MenuGroup;
        public string pUID;
        public int Display;
        //id
        public string UID;
        /// <summary>
        /// Hides the base Clone rather than overriding it. It copies MenuGroup, pUID and Display,
        /// copies mdVer, and assigns a fresh UID.
        /// </summary>
        public ZwWSPop Clone()
        {
            ZwWSPop pop = new ZwWSPop();
            pop.MenuGroup = this.MenuGroup;
            pop.pUID = this.pUID;
            pop.Display = this.Display;
            pop.UID = Guid.NewGuid().ToString("N");
            pop.mdVer = this.mdVer.Clone();
            return pop;
        }
    }
    #endregion

    #region class
    //toolbar
    public class ZwWSToolbar : ZwCUIObjectBase
    {
        /// <summary>
        /// Starts at 0.0.0. Clone gives the copy its own MDVersion.
        /// </summary>
        public MDVersion mdVer = new MDVersion();
        public string MenuGroup;
        public string pUID;
        public int Display;
        public string ToolbarOrient;
        public int xval;
        public int yval;
        public int rows;
        public int dockrow;
        public int dockcolumn;
        //id
        public string UID;
        /// <summary>
        /// Hides the base Clone. It copies every position and docking field plus MenuGroup, pUID,
        /// Display and orientation, with a copied mdVer and a fresh UID.
        /// </summary>
        public ZwWSToolbar Clone()
        {
            ZwWSToolbar toolbar = new ZwWSToolbar();
            toolbar.MenuGroup = this.MenuGroup;
            toolbar.pUID = this.pUID;
            toolbar.Display = this.Display;
            toolbar.UID = Guid.NewGuid().ToString("N");
            toolbar.mdVer = this.mdVer.Clone();
            toolbar.ToolbarOrient = this.ToolbarOrient;
            toolbar.xval = this.xval;
            toolbar.yval = this.yval;
            toolbar.rows = this.rows;
            toolbar.dockrow = this.dockrow;
            toolbar.dockcolumn = this.dockcolumn;
            return toolbar;
        }
    }
    #endregion

    #region ZwWSQuickAccessToolbarReference class
    //quickaccesstoolbar
    public class ZwWSQuickAccessToolbarReference : ZwCUIObjectBase
    {
        //mdVer
        public MDVersion mdVer = new MDVersion();
        public string MenuGroup;
        public string ToolbarId;
        public string Orientation;
        //id
        public string UID;
        //display  text
        public string showname;
        //for tree view
        public override string ToString()
        {
            return this.showname;
        }
        /// <summary>
        /// Both constructors leave every field at its default. UID stays null until assigned.
        /// </summary>
        public ZwWSQuickAccessToolbarReference()
        {

        }
        public ZwWSQuickAccessToolbarReference(bool bFlag)
        {

        }
        /// <summary>
        /// Lists four entries for the editor. UID is marked eTextNoEdit, and the other three are
        /// editable text.
        /// </summary>
        public override ZwObjectPropertes GetProperties()
        {
            ZwObjectPropertes property = new ZwObjectPropertes();
            property.Add(ZwPropertyInfo.CreateProperty("UID", this.UID, EnumPropertyType.eTextNoEdit));
            property.Add(ZwPropertyInfo.CreateProperty("MenuGroup", this.MenuGroup, EnumPropertyType.eText));
            property.Add(ZwPropertyInfo.CreateProperty("ToolbarId", this.ToolbarId, EnumPropertyType.eText));
            property.Add(ZwPropertyInfo.CreateProperty("Orientation", this.Orientation, EnumPropertyType.eText));
            return property;
        }
        /// <summary>
        /// Only MenuGroup, ToolbarId and Orientation are written, each through value.ToString(), so
        /// a null value throws. Any other name, UID included, returns before the base call, and no
        /// dirty message is sent.
        /// </summary>
        public override void UpdateField(string sName, object value)
        {
            if (0 == String.Compare(sName, "MenuGroup", true))
            {
                this.MenuGroup = value.ToString();
            }
            else if (0 == String.Compare(sName, "ToolbarId", true))
            {
                this.ToolbarId = value.ToString();
            }
            else if (0 == String.Compare(sName, "Orientation", true))
            {
                this.Orientation = value.ToString();
            }
            else
            {
                return;
            }
            base.UpdateField(sName, value);
        }
        /// <summary>
        /// Copies MenuGroup, Orientation and ToolbarId and assigns a fresh UID. showname is not
        /// copied, and mdVer stays a new 0.0.0 record.
        /// </summary>
        public override ZwCUIObjectBase Clone()
        {
            ZwWSQuickAccessToolbarReference qat = new ZwWSQuickAccessToolbarReference();
            qat.MenuGroup = this.MenuGroup;
            qat.Orientation = this.Orientation;
            qat.ToolbarId = this.ToolbarId;
            qat.UID = Guid.NewGuid().ToString("N");
            return qat;
        }
    }
    #endregion

    #region class
    //esw
    public class ZwWSESW : ZwCUIObjectBase
    {
        /// <summary>
        /// Display and the docking switches are held as strings, not bools.
        /// </summary>
        public string Display;
        public string DockFloat;
        public string Orientation;
        public string AllowDock;
        public string AutoHide;
        public string UseTransparency;
        //location
        public int xval;
        public int yval;
        public int Height;
        public int Width;

        public int dockxval;
        public int dockyval;
        public int dockwidth;
        public int dockheight;

        public string DefaultGroup;
        public string ClassName;
        public string CommandName;
        public int CommandPosition;
        //id
        public string UID;
        //mdVer
        public MDVersion mdVer = new MDVersion();
        //esw name
        public NameInfo Name = new NameInfo();      
        /// <summary>
        /// Copies every field except CommandName, which stays null. The copy gets a fresh UID and
        /// its own copies of mdVer and Name, so the two objects share no mutable parts.
        /// </summary>
        public override ZwCUIObjectBase Clone()
        {
            ZwWSESW wsEsw = new ZwWSESW();

            wsEsw.Display = Display;
            wsEsw.DockFloat = DockFloat;
            wsEsw.Orientation = Orientation;
            wsEsw.AllowDock = AllowDock;
            wsEsw.AutoHide = AutoHide;
            wsEsw.UseTransparency = UseTransparency;
            //location           
            wsEsw.xval = xval;
            wsEsw.yval = yval;
            wsEsw.Height = Height;
            wsEsw.Width = Width;

            wsEsw.dockxval = dockxval;
            wsEsw.dockyval = dockyval;
            wsEsw.dockwidth = dockwidth;
            wsEsw.dockheight = dockheight;

            wsEsw.DefaultGroup = DefaultGroup;
            wsEsw.ClassName = ClassName;           
            wsEsw.CommandPosition = CommandPosition;
            //id
            wsEsw.UID = Guid.NewGuid().ToString("N");

            wsEsw.mdVer = this.mdVer.Clone();
            //esw name
            wsEsw.Name = this.Name.Clone();
            return wsEsw;
        }

    }
    #endregion

    #region class
    //ribbon
    public class ZwWSRibbon : ZwCUIObjectBase
    {
        public string AutoHideMode;
        public string LockMode;
        /// <summary>
        /// Both panel-title switches start false. Clone carries them over.
        /// </summary>
        public bool ShowPanelTitleInHorizontalOrientation = false;
        public bool ShowPanelTitleInVerticalOrientation = false;
        //mdVer
        public MDVersion ModifiedRev = new MDVersion();
        //tab container
        public List<ZwWSRibbonTabSourceReference> lstTab = new List<ZwWSRibbonTabSourceReference>();
        
        /// <summary>
        /// Builds a new tab list and clones each tab into it; each tab in turn clones its panels.
        /// Editing the copy's tabs or panels therefore leaves the source's intact.
        /// </summary>
        public override ZwCUIObjectBase Clone()
        {
            ZwWSRibbon wsRibbon = new ZwWSRibbon();
            wsRibbon.AutoHideMode = this.AutoHideMode;
            wsRibbon.LockMode = this.LockMode;
            wsRibbon.ShowPanelTitleInHorizontalOrientation = this.ShowPanelTitleInHorizontalOrientation;
            wsRibbon.ShowPanelTitleInVerticalOrientation = this.ShowPanelTitleInVerticalOrientation;
            wsRibbon.ModifiedRev = this.ModifiedRev.Clone();
            wsRibbon.lstTab = new List<ZwWSRibbonTabSourceReference>();
            foreach (ZwWSRibbonTabSourceReference item in lstTab)
            {
                wsRibbon.lstTab.Add(item.Clone() as ZwWSRibbonTabSourceReference);
            }
            return wsRibbon;
        }
    }
    #endregion

    #region class ZwWSRibbonTabSourceReference
    //tab
    public class ZwWSRibbonTabSourceReference : ZwCUIObjectBase
    {
        //mdVer
        public MDVersion ModifiedRev = new MDVersion();

        public string MenuGroup;
        public string TabId;
        /// <summary>
        /// Show and IsActive start false. UpdateField sets them only from text equal to "true".
        /// </summary>
        public bool Show = false;
        public bool IsActive = false;

        //id
        public string UID;
        //show name   text
        public string showName;

        //panel container
        public List<ZwWSRibbonPanelSourceReference> lstPanel = new List<ZwWSRibbonPanelSourceReference>();
        //for tree view
        public override string ToString()
        {
            return this.showName;
        }
        public ZwWSRibbonTabSourceReference()
        {

        }
        /// <summary>
        /// true assigns a fresh UID. false leaves UID null, as the parameterless constructor does.
        /// </summary>
        public ZwWSRibbonTabSourceReference(bool bFlag)
        {
            if (bFlag)
            {
                UID = Guid.NewGuid().ToString("N");
            }
        }
        /// <summary>
        /// Five entries. Show and IsActive are passed as bool values, and UID and TabId are marked
        /// eTextNoEdit.
        /// </summary>
        public override ZwObjectPropertes GetProperties()
        {
            ZwObjectPropertes property = new ZwObjectPropertes();
            property.Add(ZwPropertyInfo.CreateProperty("UID", this.UID, EnumPropertyType.eTextNoEdit));
            property.Add(ZwPropertyInfo.CreateProperty("MenuGroup", this.MenuGroup, EnumPropertyType.eText));
            property.Add(ZwPropertyInfo.CreateProperty("TabId", this.TabId, EnumPropertyType.eTextNoEdit));
            property.Add(ZwPropertyInfo.CreateProperty("Show", this.Show, EnumPropertyType.eText));
            property.Add(ZwPropertyInfo.CreateProperty("IsActive", this.IsActive, EnumPropertyType.eText));
            return property;
        }

        /// <summary>
        /// For Show and IsActive, "True" or "TRUE" gives true, while null, "1" or "yes" gives
        /// false. MenuGroup uses value.ToString(), so a null value throws there. TabId, UID and any
        /// other name return without a dirty message.
        /// </summary>
        public override void UpdateField(string sName, object value)
        {
            if (0 == String.Compare(sName, "MenuGroup", true))
            {
                this.MenuGroup = value.ToString();
            }
            else if (0 == String.Compare(sName, "Show", true))
            {
                if ((value != null) && (0 == String.Compare(value.ToString(), "true", true)))
                {
                    this.Show = true;
                }
                else
                {
                    this.Show = false;
                }
            }
            else if (0 == String.Compare(sName, "IsActive", true))
            {
                if ((value != null) && (0 == String.Compare(value.ToString(), "true", true)))
                {
                    this.IsActive = true;
                }
                else
                {
                    this.IsActive = false;
                }
            }
            else
            {
                return;
            }
            base.UpdateField(sName, value);
        }
        /// <summary>
        /// Unlike the quick access toolbar clone, this copies showName and a copied ModifiedRev.
        /// Each panel is cloned into a new list, and the copy gets a fresh UID.
        /// </summary>
        public override ZwCUIObjectBase Clone()
        {
            ZwWSRibbonTabSourceReference tab = new ZwWSRibbonTabSourceReference();

            tab.MenuGroup = this.MenuGroup;
            tab.TabId = this.TabId;
            tab.Show = this.Show;
            tab.IsActive = this.IsActive;
            tab.UID = Guid.NewGuid().ToString("N");
            tab.showName = this.showName;

            tab.ModifiedRev = this.ModifiedRev.Clone();
            tab.lstPanel = new List<ZwWSRibbonPanelSourceReference>();
            foreach (ZwWSRibbonPanelSourceReference item in lstPanel)
            {
                tab.lstPanel.Add(item.Clone() as ZwWSRibbonPanelSourceReference);
            }
            return tab;
        }
    }
    #endregion

    #region class
    //workspace
    public class ZwWorkSpaceInfo : ZwCUIObjectBase
    {
        /// <summary>
        /// Settings kept as text, such as "on", "off" or "ignore".
        /// </summary>
        public string StartOn;
        public string ScrollBars;
        public string ScreenMenus;
        public string StatusBar;
        public string NavigationBar;
        public string MenuBar;
        public string LayoutModelTabs;
        public string DefaultWorkspace;

        //id
        public string UID;
        //mdver
        public MDVersion ModifiedRev = new MDVersion();
        //name
        public NameInfo Name = new NameInfo();

        /// <summary>
        /// A reference that Clone passes to the copy unchanged, so a clone points at the same file
        /// object.
        /// </summary>
        public ICUIFile m_pCuiFile;

        //popup container
        public List<ZwWSPop> pop = new List<ZwWSPop>();
        //toolbar container
        public List<ZwWSToolbar> toolbar = new List<ZwWSToolbar>();
        //qat container
        public List<ZwWSQuickAccessToolbarReference> qat = new List<ZwWSQuickAccessToolbarReference>();
        //esw container
        public List<ZwWSESW> esw = new List<ZwWSESW>();
        //ribbon container
        public ZwWSRibbon ribbon = new ZwWSRibbon();

        /// <summary>
        /// Read only by ToString in this class, where it appends a label.
        /// </summary>
        public bool bIsCurrent;
        public ZwWorkSpaceInfo()
        {

        }
        /// <summary>
        /// true assigns a fresh UID, a default name from ID_RB3402 and default display settings.
        /// DefaultWorkspace stays null in both constructors.
        /// </summary>
        public ZwWorkSpaceInfo(bool bFlag)
        {
            if (bFlag)
            {
                UID = Guid.NewGuid().ToString("N");
                Name.sText = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3402", EnumResourceType.RT_String).ToString();
                StartOn = "ignore";
                ScrollBars = "ignore";
                ScreenMenus = "off";
                StatusBar = "ApplicationOnly";
                NavigationBar = "on";
                MenuBar = "off";
                LayoutModelTabs = "on";
            }
        }
        /// <summary>
        /// Starts from new ZwWorkSpaceInfo(true), so StartOn through LayoutModelTabs take the
        /// constructor defaults rather than this object's values. DefaultWorkspace stays null and
        /// bIsCurrent false. Name is cloned and prefixed with the ID_RB3768 text and a space. The
        /// pop, toolbar, qat and esw lists and the ribbon are cloned item by item.
        /// </summary>
        public override ZwCUIObjectBase Clone()
        {
            ZwWorkSpaceInfo wsInfor = new ZwWorkSpaceInfo(true);
            wsInfor.Name = this.Name.Clone();
            string sCopy = ZwWpfHelp.m_ResCenter.GetResource("ID_RB3768", EnumResourceType.RT_String).ToString();
            wsInfor.Name.sText = sCopy + " " + wsInfor.Name.sText;
            wsInfor.m_pCuiFile = this.m_pCuiFile;
            wsInfor.pop = new List<ZwWSPop>();
            foreach (ZwWSPop po in pop)
            {
                wsInfor.pop.Add(po.Clone());
            }

            wsInfor.toolbar = new List<ZwWSToolbar>();
            foreach (ZwWSToolbar po in toolbar)
            {
                wsInfor.toolbar.Add(po.Clone());
            }

            wsInfor.qat = new List<ZwWSQuickAccessToolbarReference>();
            foreach (ZwWSQuickAccessToolbarReference po in qat)
            {
                wsInfor.qat.Add(po.Clone() as ZwWSQuickAccessToolbarReference);
            }

            wsInfor.esw = new List<ZwWSESW>();
            foreach (ZwWSESW po in esw)
            {
                wsInfor.esw.Add(po.Clone() as ZwWSESW);
            }

            wsInfor.ribbon = ribbon.Clone() as ZwWSRibbon;

            // Replaces the GUID the constructor assigned with another fresh one.
            wsInfor.UID = Guid.NewGuid().ToString("N");

            return wsInfor;
        }

        //for tree view
        public override string ToString()
        {
            // If the name is "A", DefaultWorkspace is "TRUE" and bIsCurrent is true, the result is
            // "A", two spaces and the ID_RB3548 text, then a space and the ID_RB3547 text in
            // parentheses.
            string sName = this.Name.sText;
            if (String.Compare(this.DefaultWorkspace, "true", true) == 0)
            {
                sName = sName + "  " + ZwWpfHelp.m_ResCenter.GetResource("ID_RB3548", EnumResourceType.RT_String).ToString();
            }
            if (this.bIsCurrent)
            {
                sName = sName + " (" + ZwWpfHelp.m_ResCenter.GetResource("ID_RB3547", EnumResourceType.RT_String).ToString() + ")";
            }
            return sName;
        }
        /// <summary>
        /// Ten entries in display order, with UID last and the only one marked eTextNoEdit.
        /// </summary>
        public override ZwObjectPropertes GetProperties()
        {
            ZwObjectPropertes property = new ZwObjectPropertes();
            property.Add(ZwPropertyInfo.CreateProperty("Name", this.Name.sText, EnumPropertyType.eText));
            property.Add(ZwPropertyInfo.CreateProperty("StartOn", this.StartOn, EnumPropertyType.eText));
            property.Add(ZwPropertyInfo.CreateProperty("ScrollBars", this.ScrollBars, EnumPropertyType.eText));
            property.Add(ZwPropertyInfo.CreateProperty("ScreenMenus", this.ScreenMenus, EnumPropertyType.eText));
            property.Add(ZwPropertyInfo.CreateProperty("StatusBar", this.StatusBar, EnumPropertyType.eText));
            property.Add(ZwPropertyInfo.CreateProperty("NavigationBar", this.NavigationBar, EnumPropertyType.eText));
            property.Add(ZwPropertyInfo.CreateProperty("MenuBar", this.MenuBar, EnumPropertyType.eText));
            property.Add(ZwPropertyInfo.CreateProperty("LayoutModelTabs", this.LayoutModelTabs, EnumPropertyType.eText));
            property.Add(ZwPropertyInfo.CreateProperty("DefaultWorkspace", this.DefaultWorkspace, EnumPropertyType.eText));
            property.Add(ZwPropertyInfo.CreateProperty("UID", this.UID, EnumPropertyType.eTextNoEdit));
            return property;
        }
        /// <summary>
        /// Handles nine names, each through value.ToString(), so a null value throws. "Name" writes
        /// Name.sText, and the base call then also sends Msg_CUI_NameUpdated. UID and unknown names
        /// return with no message.
        /// </summary>
        public override void UpdateField(string sName, object value)
        {
            if (0 == String.Compare(sName, "StartOn", true))
            {
                this.StartOn = value.ToString();
            }
            else if (0 == String.Compare(sName, "ScrollBars", true))
            {
                this.ScrollBars = value.ToString();
            }
            else if (0 == String.Compare(sName, "ScreenMenus", true))
            {
                this.ScreenMenus = value.ToString();
            }

            else if (0 == String.Compare(sName, "StatusBar", true))
            {
                this.StatusBar = value.ToString();
            }
            else if (0 == String.Compare(sName, "NavigationBar", true))
            {
                this.NavigationBar = value.ToString();
            }
            else if (0 == String.Compare(sName, "MenuBar", true))
            {
                this.MenuBar = value.ToString();
            }
            else if (0 == String.Compare(sName, "LayoutModelTabs", true))
            {
                this.LayoutModelTabs = value.ToString();
            }
            else if (0 == String.Compare(sName, "DefaultWorkspace", true))
            {
                this.DefaultWorkspace = value.ToString();
            }
            else if (0 == String.Compare(sName, "Name", true))
            {
                this.Name.sText = value.ToString();
            }
            else
            {
                return;
            }

            base.UpdateField(sName, value);
        }

    }
    #endregion
}
