/*
 * Wraps a native ZcFileDependencyManager. The two GetEntry overloads look up an entry either by
 * feature and full file name or by index, and both delegate to a three-argument form with the last
 * argument false.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;

    [Wrapper("ZcFileDependencyManager")]
    public sealed partial class FileDependencyManager : DisposableWrapper
    {
        internal unsafe ZcFileDependencyManager* GetUnmanagedObject()
        {
            if (null == (DisposableWrapper) this)
            {
                return null;
            }
            return (ZcFileDependencyManager*) this.UnmanagedObject.ToPointer();
        }

        internal FileDependencyManager(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Callers who need the last argument true must call the three-argument form directly.
        /// </summary>
        public FileDependencyInfo GetEntry(string feature, string fullFileName) =>
            this.GetEntry(feature, fullFileName, false);

        public FileDependencyInfo GetEntry(int fdlIndex) =>
            this.GetEntry(fdlIndex, false);
    }
}
