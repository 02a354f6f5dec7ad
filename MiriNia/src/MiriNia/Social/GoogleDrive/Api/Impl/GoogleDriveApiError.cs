/*
 * Lists the categories a Google Drive API failure can be sorted into, from bad parameters to quota
 * and range errors.
 */
using MiriNia.Social.GoogleDrive.Api.Interface;

namespace MiriNia.Social.GoogleDrive.Api.Impl
{
    public enum GoogleDriveApiError
    {
        /// <summary>
        /// Unknown is value zero, so a default or unset field of this type reads as Unknown.
        /// </summary>
        Unknown,
        BadParameter,
        NotAuthorized,
        OperationNotPermitted,
        PathNotFound,
        TooManyEntries,
        ChunkedEncodingNotSupported,
        ThumbnailNotSupported,
        Server,
        ServerDown,
        ServerOverloadedOrRateLimitExceeded,
        StorageQuotaExceeded,
        RequestedRangeNotSatisfiable,
    }
}
