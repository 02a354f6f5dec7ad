using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    //
    // Summary:
    //     Enum for automatic mapper transformation
    //
    // Remarks:
    //     The user can use this to control the way a given mapper should AutoTransform, if
    //     this is applicable. Model transform means that the mapper uses model coordinates,
    //     TransformObject uses the individual object extents. Note that this is not a bit field,
    //     since we do not support the mappers using both model and object extents at the same
    //     time. Hence, use 'just plain' assignment for the values here.
    [Wrapper("ZcGiMapper::AutoTransform")]
    public enum AutoTransform
    {
        //
        // Summary:
        //     This flag is used for setting the AutoTransform of a ZcGiMapper to default
        //     inheritance from owning entity transformation.
        InheritAutoTransform = 0,
        //
        // Summary:
        //     We have no AutoTransform (same as TferOrigin in OpenGl). This is the only
        //     mode which should be used on MapperPrimitives, and is set automatically,
        //     so using SetAutoTransform(ZcGiMapper::kNone) will result in an exception
        //     being thrown, since it's an illegal operation.
        None = 1,
        //
        // Summary:
        //     We transform the object by the entity's extents -internal use only.
        TransformObject = 2,
        //
        // Summary:
        //     We transform around the model at once (same as ZcGiTferModel in OpenGL).
        Model = 4
    }
}
