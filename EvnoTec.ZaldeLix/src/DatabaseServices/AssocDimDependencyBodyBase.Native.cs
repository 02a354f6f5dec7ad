namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The wrapping of a native dimension dependency body (AssocDimDependencyBodyBase.cs) and the
    // members AssocDimDependencyBody forwards to it.
    public abstract partial class AssocDimDependencyBodyBase
    {
        protected internal AssocDimDependencyBodyBase(System.IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
            mbImpObjIsRCW = true;
        }
    }

}
