/*
 * Exposes Drive calls as an IApiBinding whose operations are grouped into separate objects, one
 * per resource property.
 */
using Spring.Social;

namespace MiriNia.Social.GoogleDrive.Api
{
    public interface IGoogleDrive : IApiBinding
    {
        IFiles FilesOperations { get; }
        IChanges ChangesOperations { get; }

        IAbout AboutOperations { get; }

        IChildren ChildrenOperations { get; }

        IParents ParentsOperations { get; }
    }
}
