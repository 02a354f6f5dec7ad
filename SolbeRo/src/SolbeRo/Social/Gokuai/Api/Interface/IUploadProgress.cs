/*
 * Read-only view of an upload's status, bytes sent and failure exception.
 */
using System;

namespace SolbeRo.Social.Gokuai.Api.Interface
{
    public interface IUploadProgress
    {
        UploadStatus Status { get; }

        long BytesSent { get; }

        Exception Exception { get; }
    }
}
