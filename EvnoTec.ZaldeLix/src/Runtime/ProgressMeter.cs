/*
 * Disposable wrapper for the native host progress meter. It declares no constructor, so only the
 * implicit parameterless one exists. GetUnmanagedObject casts the inherited handle to the typed
 * native pointer.
 */
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.Runtime;

[Wrapper("ZcDbHostApplicationProgressMeter")]
public class ProgressMeter : DisposableWrapper
{
    internal unsafe ZcDbHostApplicationProgressMeter* GetUnmanagedObject()
    {
        if (null == this)
        {
            return null;
        }
        return (ZcDbHostApplicationProgressMeter*)UnmanagedObject.ToPointer();
    }
}
