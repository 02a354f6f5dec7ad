using System.Drawing;

namespace ZwRibbonBase
{
    /// <summary>
    /// Resource kinds. The controls library spells the same kinds its own way (ZW_RC_IMAGE,
    /// ZW_RC_STRING, RT_STRING, TOOLTIP); those names stand for the same values, so a text lookup
    /// by any of them gives string.Empty on a miss.
    /// </summary>
    public enum EnumResourceType
    {
        RT_String,
        RT_Image,
        RT_Icon,
        ZW_RC_STRING = RT_String,
        RT_STRING = RT_String,
        TOOLTIP = RT_String,
        ZW_RC_IMAGE = RT_Image,
    }

    /// <summary>
    /// One resource file, or the centre that joins several.
    /// </summary>
    public interface IResource
    {
        object GetResource(string sID, EnumResourceType eType);
        object GetResource(string sID, EnumResourceType eType, Size sSize);
    }

    public interface IResourceFactory
    {
        IResource CreateResource(string sResFile);
    }

    public interface IResourceCenter
    {
        void AddResFile(string sFileName);
    }
}
