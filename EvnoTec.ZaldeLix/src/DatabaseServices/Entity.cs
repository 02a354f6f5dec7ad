/*
 * Abstract wrapper over native entities that provides a typed native pointer and an obsolete
 * subentity-path overload forwarding to the IntPtr form.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using EvnoTec.ZaldeLix.Runtime;
    using System.ComponentModel.Design.Serialization;
    using EvnoTec.ZaldeLix.Colors;
    using EvnoTec.ZaldeLix.Geometry;
    using System.Security.Permissions;

    [Wrapper("ZcDbEntity")]
    public abstract partial class Entity : DBObject
    {
      protected internal Entity(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Reads the address from UnmanagedObject and casts it to the native entity type.
        /// </summary>
        unsafe internal ZcDbEntity* GetUnmanagedObject()
        {
            if (null == this) {
                return (ZcDbEntity*)0;
            }

            return (ZcDbEntity*)UnmanagedObject.ToPointer();
        }

        [Obsolete("Use the overload taking IntPtr instead.")]
        public virtual FullSubentityPath[] GetSubentityPathsAtGraphicsMarker(
          SubentityType type,
          long gsMark,
          Point3d pickPoint,
          Matrix3d viewTransform,
          int numInserts,
          ObjectId[] entityAndInsertStack
        )
        {
          // The long marker becomes an IntPtr for the newer overload; in a 32-bit process, new
          // IntPtr(long) throws OverflowException for values outside the Int32 range.
          IntPtr pIntPtr = new IntPtr(gsMark);
          return GetSubentityPathsAtGraphicsMarker(
              type, pIntPtr, pickPoint, viewTransform, entityAndInsertStack);
        }
    }
}
