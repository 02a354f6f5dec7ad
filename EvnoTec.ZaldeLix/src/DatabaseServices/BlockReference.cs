/*
 * Wraps a native block reference entity and caches an AttributeCollection that is built from it on
 * first access. Both cache fields start as null in the constructor. ClearCollections resets them
 * to null, and Dispose(true) runs it before handing off to the base class, so no cached collection
 * outlives disposal.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System.ComponentModel.Design.Serialization;
    using EvnoTec.ZaldeLix.Colors;
    using System.Runtime.ExceptionServices;
    using System.ComponentModel;

    [Wrapper("ZcDbBlockReference")]
    public partial class BlockReference : Entity
    {
        private AttributeCollection mpAttColl;

        internal BlockReference(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
          // flag becomes true only after the field setup finishes; if that setup throws, the
          // finally block calls base.Dispose(true) so a half-built wrapper does not keep the
          // native pointer.
          bool flag = false;
          try
          {
            mpAttColl = null;
            mpDynColl = null;
            flag = true;
          }
          finally
          {
            if (!flag)
            {
              base.Dispose(true);
            }
          }
        }

        unsafe internal ZcDbBlockReference* GetUnmanagedObject()
        {
            if (null == this) {
                return (ZcDbBlockReference*)0;
            }

            return (ZcDbBlockReference*)UnmanagedObject.ToPointer();
        }

        void ClearCollections()
        {
          mpAttColl = null;
          mpDynColl = null;
        }

        /// <summary>
        /// Passes the identity matrix to the overload, so no extra transform is applied.
        /// </summary>
        public Extents3d GeometryExtentsBestFit()
        {
          Matrix3d xform = Matrix3d.Identity;
          return GeometryExtentsBestFit(xform);
        }

        [Category("Text")]
        public AttributeCollection AttributeCollection
        {
          get
          {
            // Built once and then reused until ClearCollections sets it back to null.
            if (mpAttColl == null)
            {
              mpAttColl = new AttributeCollection(this);
            }
            return mpAttColl;
          }
        }

        [Category("Misc")]
        public virtual bool TreatAsBlockRefForExplode
        {
          get
          {
            return true;
          }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
          // The finally block makes base disposal run even if clearing throws; on the finalizer
          // path the cache fields are left alone.
          if (disposing)
          {
            try
            {
              ClearCollections();
            }
            finally
            {
              base.Dispose(true);
            }
          }
          else
          {
            base.Dispose(false);
          }
        }
    }
}
