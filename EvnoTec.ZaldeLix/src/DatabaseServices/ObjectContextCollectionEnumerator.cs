/*
 * Wraps a native ZcDbObjectContextCollectionIterator as an IEnumerator, reinterpreting the
 * wrapper's handle as the iterator pointer.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System.Collections;
    using System.Security.Permissions;
    using System.Windows;

    public partial class ObjectContextCollectionEnumerator : RXObject, IEnumerator
    {
        private bool m_bBeforeFirst;

        internal unsafe ZcDbObjectContextCollectionIterator* GetUnmanagedObject()
        {
            if (null == (DisposableWrapper) this)
            {
                return null;
            }
            return (ZcDbObjectContextCollectionIterator*) this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// The non-generic Current returns the class's own typed Current, so both views yield the
        /// same element.
        /// </summary>
        object IEnumerator.Current =>
            this.Current;
    }
}
