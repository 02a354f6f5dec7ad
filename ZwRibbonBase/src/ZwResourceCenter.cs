/*
 * Combines several resource files behind one IResource. AddResFile asks the shared ZwResFactory
 * for a reader and appends it. GetResource normalizes the ID, then asks each matching reader in
 * the order the files were added and returns the first non-null result. Strings are looked up only
 * in .resources readers, and icons and images only in DLL readers. GetResource2 searches
 * .resources readers, and only for images.
 */
using System;
using System.Collections.Generic;

namespace ZwRibbonBase
{
    public class ZwResourceCenter : IResourceCenter,IResource
    {
        private List<IResource> m_lstRes = new List<IResource>();
        private ZwResFactory m_resFac = ZwResFactory.Create();
        #region IResourceCenter Members

        public void AddResFile(string sFileName)
        {
            // A file with an unsupported extension yields null, which is still appended; the type
            // filters below skip it because null is never a ZwResourceNET or a ZwResourceCPP.
            IResource res = m_resFac.CreateResource(sFileName);
            m_lstRes.Add(res);
        }

        #endregion

        #region IResource Members

        public object GetResource(string sID, EnumResourceType eType)
        {
            // ZwResource defaults to 16x16, but this overload asks for 32x32.
            return GetResource(sID, eType, new System.Drawing.Size(32, 32));
        }
        /// <summary>
        /// get资源，根据不同类型弄到一起
        /// </summary>
        /// <param name="sID">资源Id/名称</param>
        /// <param name="eType">资源类型</param>
        /// <param name="sSize">资源尺寸</param>
        /// <returns>获取不到资源时，text返回string.empty 其他的返回null</returns>
        public object GetResource(string sID, EnumResourceType eType, System.Drawing.Size sSize)
        {
            if (m_lstRes.Count == 0)
            {
                if (eType != EnumResourceType.RT_String)
                {
                    return null;
                }
                else
                    return string.Empty;

            }
            if (string.IsNullOrEmpty(sID))
            {
                if (eType != EnumResourceType.RT_String)
                {
                    return null;
                }
                else
                    return string.Empty;
            }
            // Both size prefixes map to one name, so "RCDATA_16_SAVE" and "RCDATA_32_SAVE" both
            // become "ZWRC_SAVE", and the size argument alone picks the frame.
            string sid = sID.Replace("RCDATA_32_","ZWRC_");
            sid = sid.Replace("RCDATA_16_", "ZWRC_");
            object res = null;
            List<IResource> lstRes = null;
            if (eType == EnumResourceType.RT_String)
                 lstRes = m_lstRes.FindAll(s => s is ZwResourceNET);
            else
                 lstRes = m_lstRes.FindAll(s => s is ZwResourceCPP);
             if (lstRes != null )
             {
                 foreach (var item in lstRes)
                 {
                     // The first reader that returns non-null wins, so files added earlier take
                     // precedence over later ones.
                     if ((res = item.GetResource(sid, eType, sSize)) != null)
                     {
                         return res;
                     }
 
                 }
            }
        // 如果 text类型
            if (eType == EnumResourceType.RT_String)
            {
                // When no reader answers, strings fall back to string.Empty, so callers get no
                // null text.
                if (res == null)
                    return string.Empty;
            }
            return res;
        }

        public object GetResource2(string sID, EnumResourceType eType, System.Drawing.Size sSize)
        {
            if (m_lstRes.Count == 0)
            {
                return null;
            }
            if (string.IsNullOrEmpty(sID))
            {
                return null;
            }
            string sid = sID.Replace("RCDATA_32_", "ZWRC_");
            sid = sid.Replace("RCDATA_16_", "ZWRC_");
            object res = null;
            // Every type other than RT_Image returns null, strings included, with no empty-string
            // fallback.
            if(eType != EnumResourceType.RT_Image) 
                return res;
            List<IResource> lstRes = m_lstRes.FindAll(s => s is ZwResourceNET);
           
            if (lstRes != null)
            {
                foreach (var item in lstRes)
                {
                    if ((res = item.GetResource(sid, eType, sSize)) != null)
                    {
                        return res;
                    }

                }
            }
            
            return res;
        }

        #endregion
    }
}
