/*
 * Holds a read-only snapshot of one file-dependency entry. Internal fields are filled within the
 * assembly, and public properties plus a parenthesised, comma-separated ToString expose them.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;

    [Wrapper("OdFileDependencyInfo")]
    public struct FileDependencyInfo
    {
        /// <summary>
        /// Fields are internal so other code in the assembly can populate the struct directly;
        /// outside the assembly it can only be read.
        /// </summary>
        internal bool mAffectsGraphics;
        internal int mFileSize;
        internal int mIndex;
        internal bool mIsModified;
        internal string mpFeature;
        internal string mpFileName;
        internal string mpFingerprintGuid;
        internal string mpFoundPath;
        internal string mpFullFileName;
        internal string mpVersionGuid;
        internal int mReferenceCount;
        internal int mTimeStamp;
        /// <summary>
        /// Prints the twelve fields in a fixed order that differs from declaration order: six
        /// strings, the two flags, then index, time stamp, size and reference count. A default
        /// instance gives (,,,,,,False,False,0,0,0,0) because null strings format as empty.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return string.Format(provider, "({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11})", new object[] { this.mpFullFileName, this.mpFileName, this.mpFoundPath, this.mpFingerprintGuid, this.mpVersionGuid, this.mpFeature, this.mIsModified, this.mAffectsGraphics, this.mIndex, this.mTimeStamp, this.mFileSize, this.mReferenceCount });
        }

        public override string ToString()
        {
            // A null provider makes string.Format use the current culture.
            return this.ToString(null);
        }

        public string Feature =>
            this.mpFeature;

        public string FileName =>
            this.mpFileName;

        public int FileSize =>
            this.mFileSize;

        public string FingerprintGuid =>
            this.mpFingerprintGuid;

        public string FoundPath =>
            this.mpFoundPath;

        public string FullFileName =>
            this.mpFullFileName;

        public int Index =>
            this.mIndex;

        public bool IsAffectsGraphics
        {
            // U1 marshals the flag as a single byte for native callers.
            [return: MarshalAs(UnmanagedType.U1)]
            get =>
                this.mAffectsGraphics;
        }

        public bool IsModified
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get =>
                this.mIsModified;
        }

        public int ReferenceCount =>
            this.mReferenceCount;

        public int TimeStamp =>
            this.mTimeStamp;

        public string VersionGuid =>
            this.mpVersionGuid;
    }
}
