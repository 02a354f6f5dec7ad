/*
 * Wraps a native multi-polygon entity through an unmanaged pointer and gives internal code a typed
 * pointer to it. Its loop and tree members are virtual, so subclasses can override them, but here
 * they do no work.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbMPolygon")]
    public class MPolygon : Entity
    {
        /// <summary>
        /// Takes an existing native pointer and an ownership flag and passes both unchanged to
        /// Entity.
        /// </summary>
        protected internal MPolygon(IntPtr unmanagedObjPtr, bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Casts the stored IntPtr to the native type; nothing here checks that the pointed-to
        /// object really is that type.
        /// </summary>
        internal unsafe ZcDbMPolygon* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            else
                return (ZcDbMPolygon*)this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Each loop operation below throws NotSupportedException. Callers must catch it or not
        /// call these members.
        /// </summary>
        public virtual void CreateLoops(MPolygonLoopCollection mpolygonLoops, bool excludeCrossing, double tolerance)
        {
            // No argument is read before the throw, so null or out-of-range inputs get the same
            // exception.
            throw new NotSupportedException();
        }
        public virtual void DeleteMPolygonTree(MPolygonNode loopNode)
        {
            throw new NotSupportedException();
        }
        public virtual void InsertMPolygonLoopAt(int loopIndex, MPolygonLoop mpolygonLoop, bool excludeCrossing, double tolerance)
        {
            throw new NotSupportedException();
        }
        public virtual MPolygonCrossingCollection LoopCrossesMPolygon(MPolygonLoop mpolygonLoop, Double tolerance, bool findAll)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Same as the overload above but without the findAll flag; it also throws before reading
        /// its arguments.
        /// </summary>
        public virtual bool LoopCrossesMPolygon(MPolygonLoop mpolygonloop, double tolerance)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reading the tree also throws NotSupportedException.
        /// </summary>
        public virtual MPolygonNode MPolygonTree
        {
            get
            {
                throw new NotSupportedException();
            }
        }
    }
}
