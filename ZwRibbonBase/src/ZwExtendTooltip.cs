/*
 * Plain data holder for a tooltip's ID, image source and text.
 */
namespace ZwRibbonBase
{
    public class ZwExtendTooltip
    {
        public string sUID;
        public string sImageSource;
        public string sText;

    }
}
