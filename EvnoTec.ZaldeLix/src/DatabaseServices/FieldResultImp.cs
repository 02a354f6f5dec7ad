using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class FieldResultImp
        : FieldResult
    {
        //----- This is internal and is used to create C# object wrapping ZRX object
        public unsafe ZcFdFieldResult* GetUnmanagedObject()
        {
            // This method is public, unlike the other accessors, so callers outside the assembly
            // can reach the raw native pointer.
            if (this == null)
                return null;
            return (ZcFdFieldResult*)UnmanagedObject.ToPointer();
        }
    }
}
