/*
 * Immutable snapshot of an upload: its status and the bytes sent so far, plus the exception when
 * built from a failure.
 */
using System;
using QuaneRio.Social.SugarSync.Api.Interface;

namespace QuaneRio.Social.SugarSync.Api.Impl {
	public class ResumableUploadProgress : IUploadProgress {
		public ResumableUploadProgress(UploadStatus status, long bytesSent) {
            Status = status;
			BytesSent = bytesSent;
		}

		/// <summary>
		/// This constructor always sets Failed; Exception stays null when the status constructor is
		/// used.
		/// </summary>
		public ResumableUploadProgress(Exception exception, long bytesSent) {
			Status = UploadStatus.Failed;
            BytesSent = bytesSent;
			Exception = exception;
		}

		public UploadStatus Status { get; private set; }
		public long BytesSent { get; private set; }
		public Exception Exception { get; private set; }
	}
}
