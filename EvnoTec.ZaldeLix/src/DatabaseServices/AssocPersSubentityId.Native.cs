namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The wrapping of a native persistent subentity id (AssocPersSubentityId.cs) and the members its
    // native-backed kinds forward to it.
    public abstract partial class AssocPersSubentityId
    {
        protected internal AssocPersSubentityId(System.IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
            mbImpObjIsRCW = true;
        }

        internal unsafe SubentityType NativeSubentType(Entity entity)
        {
            return (SubentityType)Module1.AssocPersSubentIdSubentType(GetUnmanagedObject(), entity.GetUnmanagedObject());
        }

        internal unsafe bool NativeIsNull => Module1.AssocPersSubentIdIsNull(GetUnmanagedObject());
    }


}
