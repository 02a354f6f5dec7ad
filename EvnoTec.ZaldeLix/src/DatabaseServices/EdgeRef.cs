using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- EdgeRef.cs : Declaration of the EdgeRef
    //-----------------------------------------------------------------------------
    [TypeDescriptionProvider(typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<EdgeRef>))]
    [Wrapper("ZcDbEdgeRef")]
    public class EdgeRef : SubentRef
    {
        //----- This is internal and is used to create C# object wrapping ZRX object
        internal new unsafe ZcDbEdgeRef* GetUnmanagedObject()
        {
            // This null check is never true, because this cannot be null inside an instance
            // method.
            if (this == null)
                return null;
            return (ZcDbEdgeRef*)UnmanagedObject.ToPointer();
        }
        /// <summary>
        /// The constructor is internal, so instances come only from this assembly's wrapping of
        /// native edge references.
        /// </summary>
        internal EdgeRef(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    };
}
