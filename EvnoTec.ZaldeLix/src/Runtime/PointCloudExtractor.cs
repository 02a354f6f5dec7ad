/*
 * Disposable wrapper around a native point-cloud extractor. When deletion runs,
 * DeleteUnmanagedObject passes the typed pointer from GetUnmanagedObject to Module1.delete.
 */
namespace EvnoTec.ZaldeLix.Runtime;

[Wrapper("ZcPointCloudExtractor")]
public class PointCloudExtractor : DisposableWrapper
{
    public PointCloudExtractor()
    {
    }

    internal unsafe ZcPointCloudExtractor* GetUnmanagedObject()
    {
        if (null == this)
        {
            return null;
        }
        return (ZcPointCloudExtractor*)UnmanagedObject.ToPointer();
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
        Module1.delete(GetUnmanagedObject(), 1uL);
    }
}
