/*
 * Abstract base for resource readers. The two-argument GetResource picks a default size and
 * forwards to the three-argument overload, which subclasses override and which returns null here.
 */
using System.Collections.Generic;
using System.Drawing;
namespace ZwRibbonBase
{
    public abstract class ZwResource:IResource
    {


        #region IResource Members

        public string FileName { get; set; }
       
        public virtual object  GetResource(string sID, EnumResourceType eType)
        {
            System.Drawing.Size size = System.Drawing.Size.Empty;
            // Icons and images default to 16x16 pixels, and every other type passes Size.Empty.
            if(eType == EnumResourceType.RT_Icon 
                || eType == EnumResourceType.RT_Image)
            {
                size = new System.Drawing.Size(16,16);
            }
            return GetResource(sID,eType,size);
        }
        public virtual object GetResource(string sID, EnumResourceType eType, System.Drawing.Size sSize)
        {
            return null;
        }
        #endregion

        /// <summary>
        /// ZwResourceNET fills this with every entry of its file.
        /// </summary>
        protected Dictionary<string, object> m_DicRes = new Dictionary<string, object>(100);
        protected ZwResource()
        {

        }
        
    }
}
