/*
 * Background subclass for the native type named in its Wrapper attribute. GetUnmanagedObject
 * reinterprets the inherited UnmanagedObject handle as a typed native pointer for internal calls.
 * The constructor only forwards the pointer and ownership flag to Background.
 */
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[Wrapper("ZcDbImageBackground")]
public class ImageBackground : Background
{
    internal unsafe ZcDbImageBackground* GetUnmanagedObject()
    {
        if (null == this)
        {
            return null;
        }
        return (ZcDbImageBackground*)UnmanagedObject.ToPointer();
    }

    protected internal ImageBackground(nint unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
