using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The entries of the file dependency list (FileDependencyManager.cs), copied from the native
    // manager; useCachedInfo reads what the manager last found instead of looking the file up.
    public sealed partial class FileDependencyManager
    {
        /// <summary>
        /// Both strings are pinned only for the lookup. A null string reaches the native side as a
        /// null pointer.
        /// </summary>
        public unsafe FileDependencyInfo GetEntry(string feature, string fullFileName, bool useCachedInfo)
        {
            ZcFileDependencyInfo* pInfo = null;
            fixed (char* pFeature = feature, pFileName = fullFileName)
            {
                Interop.Check((int)Module1.FileDependencyManagerGetEntryByName(GetUnmanagedObject(), pFeature, pFileName, &pInfo, useCachedInfo));
            }
            // This is reached only when Check did not throw, so pInfo comes from a successful
            // lookup.
            return Copy(pInfo);
        }

        /// <summary>
        /// fdlIndex is passed as given, and an out-of-range index surfaces as the native status
        /// thrown by Check.
        /// </summary>
        public unsafe FileDependencyInfo GetEntry(int fdlIndex, bool useCachedInfo)
        {
            ZcFileDependencyInfo* pInfo = null;
            Interop.Check((int)Module1.FileDependencyManagerGetEntryByIndex(GetUnmanagedObject(), fdlIndex, &pInfo, useCachedInfo));
            return Copy(pInfo);
        }

        /// <summary>
        /// This takes ownership of pInfo. It copies every field into managed values, then deletes
        /// the native info, so the caller must not use pInfo afterwards.
        /// </summary>
        private static unsafe FileDependencyInfo Copy(ZcFileDependencyInfo* pInfo)
        {
            FileDependencyInfo info = new FileDependencyInfo();
            info.mAffectsGraphics = Module1.FileDependencyInfoAffectsGraphics(pInfo);
            info.mFileSize = Module1.FileDependencyInfoFileSize(pInfo);
            info.mIndex = Module1.FileDependencyInfoIndex(pInfo);
            info.mIsModified = Module1.FileDependencyInfoIsModified(pInfo);
            info.mpFeature = new string(Module1.FileDependencyInfoFeature(pInfo));
            info.mpFileName = new string(Module1.FileDependencyInfoFileName(pInfo));
            info.mpFingerprintGuid = new string(Module1.FileDependencyInfoFingerprintGuid(pInfo));
            info.mpFoundPath = new string(Module1.FileDependencyInfoFoundPath(pInfo));
            info.mpFullFileName = new string(Module1.FileDependencyInfoFullFileName(pInfo));
            info.mpVersionGuid = new string(Module1.FileDependencyInfoVersionGuid(pInfo));
            info.mReferenceCount = Module1.FileDependencyInfoReferenceCount(pInfo);
            info.mTimeStamp = Module1.FileDependencyInfoTimeStamp(pInfo);
            // Deletion must stay after the last read, or later fields would be read from freed
            // memory.
            Module1.FileDependencyInfoDelete(pInfo);
            return info;
        }
    }
}
