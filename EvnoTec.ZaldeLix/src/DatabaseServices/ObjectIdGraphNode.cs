/*
 * Wraps a native graph-node pointer as a managed GraphNode: the constructor hands the pointer and
 * its ownership flag to the base class, and GetUnmanagedObject reads it back as a typed
 * ZcDbObjectIdGraphNode pointer for native calls.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbObjectIdGraphNode")]
	public sealed class ObjectIdGraphNode : GraphNode
    {
        #region Wrapper framework code != referenced outside wrapper framework
        internal ObjectIdGraphNode(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete) { }

        #endregion

        internal unsafe ZcDbObjectIdGraphNode* GetUnmanagedObject()
        {
            if (null == this)
                return null;

            // The cast only reinterprets the pointer stored by the base wrapper and copies
            // nothing.
            System.IntPtr ptr = UnmanagedObject;
            return (ZcDbObjectIdGraphNode*)ptr.ToPointer();
        }

        // Ownership of pointer follows the autoDelete parameter.
        public static ObjectIdGraphNode Create(
            System.IntPtr unmanagedPointer, bool autoDelete)
        {

            // Builds a fresh wrapper on every call; it does not look up an existing wrapper for
            // the same pointer.
            ObjectIdGraphNode obj = new ObjectIdGraphNode(unmanagedPointer, autoDelete);

            return obj;
        }
    }

}
