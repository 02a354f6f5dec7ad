using System;
using MiriNia.Social.GoogleDrive.Api.Interface;

namespace MiriNia.Social.GoogleDrive.Api.Impl {
    /// <summary>
    /// A progress object which is used when a resumable upload is in progress.
    /// </summary>
    public class ResumableUploadProgress : IUploadProgress {
        /// <summary>
        /// Creates new instance of ResumableUploadProgress.
        /// </summary>
        /// <param name="status">Upload status.</param>
        /// <param name="bytesSent">Bytes sent.</param>
        public ResumableUploadProgress(UploadStatus status, long bytesSent) {
            // Used for progress reports that carry no error, such as an upload in progress or
            // completed.
            Status = status;
            BytesSent = bytesSent;
        }

        /// <summary>
        /// Creates new instance of ResumableUploadProgress.
        /// </summary>
        /// <param name="exception">Exception.</param>
        /// <param name="bytesSent">Bytes sent.</param>
        public ResumableUploadProgress(Exception exception, long bytesSent) {
            // A failure report always carries the Failed status, the exception and the bytes sent
            // before the error.
            Status = UploadStatus.Failed;
            BytesSent = bytesSent;
            Exception = exception;
        }

        /// <summary>
        /// Gets upload status.
        /// </summary>
        public UploadStatus Status { get; private set; }
        /// <summary>
        /// Gets the number of bytes sent.
        /// </summary>
        public long BytesSent { get; private set; }
        /// <summary>
        /// Gets the exception that was thrown during upload.
        /// </summary>
        public Exception Exception { get; private set; }
    }
}
