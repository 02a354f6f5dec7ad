/*
 * Wraps a native ZcDbObjectIdGraph and adds or removes ObjectIdGraphNode wrappers by passing both
 * native pointers to Module1 calls whose status goes to Interop.Check.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using System.Runtime.InteropServices;

    [Wrapper("ZcDbObjectIdGraph")]
    public class ObjectIdGraph : Graph
    {
        internal unsafe ZcDbObjectIdGraph* GetUnmanagedObject()
        {
            if (null == (DisposableWrapper) this)
            {
                return null;
            }
            return (ZcDbObjectIdGraph*) this.UnmanagedObject.ToPointer();
        }

        internal ObjectIdGraph(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        public unsafe void AddNode(ObjectIdGraphNode nodeToAdd)
        {
            // AutoDelete is cleared only after Interop.Check returns, so if it throws, the node
            // wrapper keeps its previous setting.
            Interop.Check(Module1.qss(this.GetUnmanagedObject(), nodeToAdd.GetUnmanagedObject()));
            nodeToAdd.AutoDelete = false;
        }

        public unsafe void DelNode(ObjectIdGraphNode nodeToDelete)
        {
            // As with AddNode, the node's AutoDelete is cleared only once Interop.Check has
            // returned.
            Interop.Check(Module1.qsr(this.GetUnmanagedObject(), nodeToDelete.GetUnmanagedObject()));
            nodeToDelete.AutoDelete = false;
        }
    }
}
