/*
 * Image origin: drawing, OLE object or render, numbered 0 to 2.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum ImageSource
    {
        FromDwg = 0,
        FromOleObject = 1,
        FromRender = 2,
    }
}
