
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class AssocSingleEdgePersSubentId
    {
        /// <summary>
        /// Both members defer to NativeSubentType and NativeIsNull with nothing added.
        /// </summary>
        public override SubentityType SubentType(Entity entity) => NativeSubentType(entity);

        public override bool IsNull => NativeIsNull;
    }
}
