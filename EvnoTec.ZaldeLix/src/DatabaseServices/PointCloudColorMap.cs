/*
 * Wraps a native point cloud color map as a DBObject, passing the pointer and ownership flag to
 * the base and reading the pointer back as ZcDbPointCloudColorMap through GetUnmanagedObject.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [System.ComponentModel.TypeDescriptionProvider(typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<PointCloudColorMap>))]
    [Wrapper("ZcDbPointCloudColorMap")]
    public class PointCloudColorMap : DBObject
    {
        /// <summary>
        /// Pointer to an unmanaged reactor, held by this wrapper.
        /// </summary>
        private unsafe UnmanagedPointCloudColorSchemeCollectionReactor* m_pcReactor;
        protected internal PointCloudColorMap(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        { }
        internal unsafe ZcDbPointCloudColorMap* GetUnmanagedObject()
        {
            if (null == this)
                return null;

            IntPtr ptr = UnmanagedObject;
            return (ZcDbPointCloudColorMap*)ptr.ToPointer();
        }
    }
}
