/*
 * Copies native full subentity paths into managed structs and back, and asks an entity for the
 * paths at a graphics marker. CopyFromUnmanagedObject reads the id count, each id, the subentity
 * type and the index; CopyToUnmanagedObject sets the type and index, then appends the ids.
 * GetSubentityPathsAtGraphicsMarker gets a native array of paths, copies each with
 * CopyFromUnmanagedObject and frees the array, so the returned structs hold no native memory.
 */
using System;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// A managed copy of a native full subentity path: the ids from the outermost insert down to
    /// the entity, and the subentity's type and index.
    /// </summary>
    [Wrapper("ZcDbFullSubentPath")]
    public struct FullSubentityPath
    {
        /// <summary>
        /// Ordered as the native path holds them, and null in a default struct.
        /// </summary>
        private ObjectId[] m_ids;
        private SubentityType m_type;
        private IntPtr m_index;

        internal static unsafe FullSubentityPath CopyFromUnmanagedObject(IntPtr path)
        {
            ZcDbFullSubentPath* pPath = (ZcDbFullSubentPath*)path.ToPointer();
            ObjectId[] ids = new ObjectId[Module1.FullSubentPathIdCount(pPath)];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = new ObjectId((IntPtr)Module1.FullSubentPathIdAt(pPath, i));
            }
            FullSubentityPath result = new FullSubentityPath();
            result.m_ids = ids;
            result.m_type = (SubentityType)Module1.FullSubentPathType(pPath);
            result.m_index = (IntPtr)Module1.FullSubentPathIndex(pPath);
            return result;
        }

        internal unsafe void CopyToUnmanagedObject(IntPtr path)
        {
            ZcDbFullSubentPath* pPath = (ZcDbFullSubentPath*)path.ToPointer();
            Module1.FullSubentPathSetSubent(pPath, (int)m_type, m_index);
            // A null id array, as in a default struct, appends nothing; the ids are appended after
            // the subentity is set, in array order.
            foreach (ObjectId id in m_ids ?? new ObjectId[0])
            {
                Module1.FullSubentPathAppendId(pPath, id.OldIdPtr);
            }
        }
    }

    public abstract partial class Entity
    {
        /// <summary>
        /// The paths to the subentities of the given type at the graphics marker, for the entity
        /// reached through the given insert stack.
        /// </summary>
        public virtual unsafe FullSubentityPath[] GetSubentityPathsAtGraphicsMarker(SubentityType type, IntPtr gsMark, Point3d pickPoint, Matrix3d viewTransform, ObjectId[] entityAndInsertStack)
        {
            ZcDbFullSubentPath* paths = null;
            int count = 0;
            // Fixing a null array gives a null pointer, and the count passed beside it is then 0.
            fixed (ObjectId* pStack = entityAndInsertStack)
            {
                // pickPoint and viewTransform are by-value parameters, so their addresses stay
                // valid for the call; the native side allocates the path array and sets count.
                Interop.Check((int)Module1.EntityGetSubentPathsAtGsMarker(GetUnmanagedObject(), (int)type, gsMark, (ZcGePoint3d*)&pickPoint, (ZcGeMatrix3d*)&viewTransform, (ZcDbObjectId*)pStack, entityAndInsertStack == null ? 0 : entityAndInsertStack.Length, &paths, &count));
            }
            FullSubentityPath[] result = new FullSubentityPath[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = FullSubentityPath.CopyFromUnmanagedObject((IntPtr)Module1.FullSubentPathAt(paths, i));
            }
            // Each path has been copied before the native array is freed, so no result refers to
            // that memory.
            Module1.FullSubentPathsFree(paths);
            return result;
        }
    }
}
