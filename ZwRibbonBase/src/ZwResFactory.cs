/*
 * Lazily created single factory that picks a resource reader by file extension.
 */
using System;

namespace ZwRibbonBase
{
    public class ZwResFactory:IResourceFactory
    {
        protected ZwResFactory()
        {
           
        }
        static ZwResFactory m_pFac;
        public static ZwResFactory Create()
        {
            if(m_pFac == null)
            {
                m_pFac = new ZwResFactory() ;
            }
            return m_pFac ;
        }
        #region IResourceFactory Members

        /// <summary>
        /// The extension is matched case-insensitively: "a.dll" gives a ZwResourceCPP,
        /// "b.Resources" gives a ZwResourceNET, and any other name returns null. A null name throws
        /// when ToUpper is called.
        /// </summary>
        public IResource CreateResource(string sResFile)
        {
            ZwResource res = null;
            if(sResFile.ToUpper().EndsWith(".DLL"))
            {
                res = new ZwResourceCPP(sResFile);
         
            }
            else if(sResFile.ToUpper().EndsWith(".RESOURCES"))
            {
                res = new ZwResourceNET(sResFile);
            }
            if(res != null)
            {
                res.FileName = sResFile;
            }
            return res;
        }

        #endregion
    }
}
