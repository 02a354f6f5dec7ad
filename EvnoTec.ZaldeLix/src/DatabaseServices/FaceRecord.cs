using System;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- FaceRecord.cs : Declaration of the FaceRecord
    //-----------------------------------------------------------------------------
    [Wrapper("ZcDbFaceRecord")]
    public class FaceRecord : Vertex
    {
        //----- This is internal and is used to create C# object wrapping ZRX object
        internal new unsafe ZcDbFaceRecord* GetUnmanagedObject()
        {
            // The null branch is unreachable. The pointer is cast to the face-record type, which
            // hides the Vertex accessor.
            if (this == null)
                return null;
            return (ZcDbFaceRecord*)UnmanagedObject.ToPointer();
        }
        /// <summary>
        /// Internal: only this assembly builds face records around native pointers.
        /// </summary>
        internal FaceRecord(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    };
}
