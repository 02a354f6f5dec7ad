using System;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- Vertex.cs : Declaration of the Vertex
    //-----------------------------------------------------------------------------
    [Wrapper("ZcDbVertex")]
    public class Vertex : Entity
    {
        /// <summary>
        /// Protected internal, so a derived wrapper such as FaceRecord can chain to it.
        /// </summary>
        protected internal Vertex(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
        //----- This is internal and is used to create C# object wrapping ZRX object
        internal unsafe ZcDbVertex* GetUnmanagedObject()
        {
            // This is never null inside an instance method, so the pointer is always cast.
            if (this == null)
                return null;
            return (ZcDbVertex*)UnmanagedObject.ToPointer();
        }
    };
}
