/*
 * Describes the progress that InsertResumable passes to its callback: an upload status, the count
 * of bytes sent, and an exception.
 */
using System;

namespace MiriNia.Social.GoogleDrive.Api.Interface
{
    public enum UploadStatus
    {
        NotStarted,
        Starting,
        Uploading,
        Completed,
        Failed
    }

    public interface IUploadProgress
    {
        UploadStatus Status { get; }
        Int64 BytesSent { get; }

        Exception Exception { get; }
    }
}
