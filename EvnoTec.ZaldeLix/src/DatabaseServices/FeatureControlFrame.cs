/*
 * Wraps a native ZcDbFcf entity and lets callers apply a dimension style record to it through the
 * write-only DimstyleData property.
 */
using System;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Colors;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- FeatureControlFrame.cs : Declaration of the FeatureControlFrame
    //-----------------------------------------------------------------------------
    [Wrapper("ZcDbFcf")]
    public class FeatureControlFrame : Entity
    {
        //----- This is internal and is used to create C# object wrapping ZRX object
        internal FeatureControlFrame(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        internal unsafe ZcDbFcf* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            return (ZcDbFcf*)UnmanagedObject.ToPointer();
        }
        // Properties
        public unsafe DimStyleTableRecord DimstyleData
        {
            set
            {
                // Passes the record's native pointer to Module1.pga and hands the returned status
                // code to Interop.Check. A null value throws NullReferenceException at
                // value.GetUnmanagedObject(), before any native call is made.
                Interop.Check((int)Module1.pga(GetUnmanagedObject(), value.GetUnmanagedObject()));
            }
        }
    };
}
