/*
 * Immutable snapshot of upload progress: one constructor records any status with its byte count,
 * the other records a failure, forcing Status to Failed and keeping the exception; Exception stays
 * null otherwise.
 */
using System;
using Ralbezo.DeviceUtility;
using SolbeRo.Social.Gokuai.Api.Interface;

namespace SolbeRo.Social.Gokuai.Api.Impl
{
    public class ResumableUploadProgress : IUploadProgress//断续上传进度类
    {
        public ResumableUploadProgress(UploadStatus status, long bytesSent)
        {
            Status = status;
            BytesSent = bytesSent;
        }

        public ResumableUploadProgress(Exception exception, long bytesSent)
        {
            Status = UploadStatus.Failed;
            BytesSent = bytesSent;
            Exception = exception;
        }

        public UploadStatus Status { get; private set; }
        public long BytesSent { get; private set; }
        public Exception Exception { get; private set; }
    }
}
