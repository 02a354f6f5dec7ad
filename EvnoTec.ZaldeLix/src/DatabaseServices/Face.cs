using System;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- Face.cs : Declaration of the Face
    //-----------------------------------------------------------------------------
    [Wrapper("ZcDbFace")]
    public class Face : Entity
    {
        //----- This is internal and is used to create C# object wrapping ZRX object
        internal unsafe ZcDbFace* GetUnmanagedObject()
        {
            // This check never fires, because this is not null inside an instance method.
            if (this == null)
                return null;
            return (ZcDbFace*)UnmanagedObject.ToPointer();
        }
        /// <summary>
        /// The constructor can be reached from subclasses outside the assembly through protected
        /// access, but only for pointers they already have.
        /// </summary>
        protected internal Face(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    };
}
