/*
 * MaterialTexture subclass for a native image texture. GetUnmanagedObject exposes the inherited
 * handle as a typed native pointer, and the constructor forwards the pointer and ownership flag to
 * MaterialTexture.
 */
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface;

[Wrapper("ZcGiImageTexture")]
public class ImageTexture : MaterialTexture
{
    internal unsafe ZcGiImageTexture* GetUnmanagedObject()
    {
        if (null == this)
        {
            return null;
        }
        return (ZcGiImageTexture*)UnmanagedObject.ToPointer();
    }

    protected internal ImageTexture(nint unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
