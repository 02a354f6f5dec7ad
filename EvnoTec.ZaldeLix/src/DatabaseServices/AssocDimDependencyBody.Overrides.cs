
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class AssocDimDependencyBody
    {
        public override unsafe void EvaluateOverride() => Module1.AssocDimDependencyBodyEvaluate(GetUnmanagedObject());

        public override unsafe bool IsEntityAttachmentChangedOverride => Module1.AssocDimDependencyBodyIsEntityAttachmentChanged(GetUnmanagedObject());

        public override unsafe double EntityMeasurementOverride => Module1.AssocDimDependencyBodyEntityMeasurement(GetUnmanagedObject());

        public override unsafe string EntityTextOverride
        {
            // The native text is copied into a managed string up to its terminating null.
            get => new string(Module1.AssocDimDependencyBodyGetEntityText(GetUnmanagedObject()));
            set
            {
                // The string is pinned so the native call gets a fixed pointer to its characters
                // for the call's duration.
                fixed (char* text = value)
                {
                    Runtime.Interop.Check((int)Module1.AssocDimDependencyBodySetEntityText(GetUnmanagedObject(), text));
                }
            }
        }
    }
}
