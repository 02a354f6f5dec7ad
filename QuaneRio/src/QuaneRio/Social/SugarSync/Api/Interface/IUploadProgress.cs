/*
 * Upload states, plus a view of an upload's status, bytes sent and exception.
 */
using System;

namespace QuaneRio.Social.SugarSync.Api.Interface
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
    long BytesSent { get; }
    Exception Exception { get; }
  }
}
