/*
 * Wraps a native value dependency and exposes the name of the value it refers to as a managed
 * string.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocValueDependency")]
    public class AssocValueDependency : EvnoTec.ZaldeLix.DatabaseServices.AssocDependency
    {
        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocValueDependency* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocValueDependency*)UnmanagedObject.ToPointer();
        }

        protected internal AssocValueDependency(System.IntPtr unmanagedObjPtr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Builds a new managed string from the character pointer that Module1.rdp returns for
        /// Module1.rss's result. The constructor copies up to the terminating null character, and a
        /// null pointer gives an empty string.
        /// </summary>
        public unsafe string ValueName
        {
            get
            {
                return new string(
                    Module1.rdp(
                        Module1.rss(GetUnmanagedObject())));
            }
        }
    }
}
