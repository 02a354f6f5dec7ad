using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- FaceRef.cs : Declaration of the FaceRef
    //-----------------------------------------------------------------------------
    [Wrapper("ZcDbFaceRef")]
    public class FaceRef : SubentRef
    {
        //----- This is internal and is used to create C# object wrapping ZRX object
        internal new unsafe ZcDbFaceRef* GetUnmanagedObject()
        {
            // The null branch is unreachable, since this is never null in an instance method.
            if (this == null)
                return null;
            return (ZcDbFaceRef*)UnmanagedObject.ToPointer();
        }
        /// <summary>
        /// Derived wrappers can reuse this to wrap a native face reference.
        /// </summary>
        protected internal FaceRef(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    };
}
