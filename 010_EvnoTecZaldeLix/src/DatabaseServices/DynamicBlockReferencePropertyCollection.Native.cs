
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public sealed partial class DynamicBlockReferencePropertyCollection
  {
    internal unsafe dy* GetUnmanagedObject() => (dy*)GetImpObj();
  }
}
