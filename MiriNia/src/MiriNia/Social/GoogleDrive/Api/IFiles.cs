using System;
using Spring.Json;
using System.Threading.Tasks;
using System.Threading;
using MiriNia.Social.GoogleDrive.Api.Interface;


namespace MiriNia.Social.GoogleDrive.Api
{
    /// <summary>
    /// Operations on single drive files; each async method returns a task carrying the service's
    /// JSON reply.
    /// </summary>
    public interface IFiles
    {
        Task<JsonObject> CopySync(string fileId);
        Task DeleteSync(string fileId);
        Task<JsonObject> GetSync(string fileId);

        /// <param name="item">item info : MiriNia.Social.GoogleDrive.API.Impl.GoogleFile </param>
        /// <param name="startOffset">파일 offset</param>
        /// <param name="length">자를 파일 사이즈</param>
        /// <param name="token">취소 토큰</param>
        Task<byte[]> DownloadPartialSync(JsonObject item, long startOffset, long length, CancellationToken token);
        /// <summary>
        /// Creates the file entry from the given properties only; InsertResumable sends file
        /// content.
        /// </summary>
        Task<JsonObject> InsertSync(JsonObject property, CancellationToken token);

        /// <param name="fileStream">upload할 파일 Stream</param>
        /// <param name="property">업로드할 파일 정보</param>
        /// <param name="token">Cancel Token</param>
        /// <param name="ProgressChanged">진행 상황을 보고 받을 Action</param>
        JsonObject InsertResumable(System.IO.Stream fileStream, JsonObject property, CancellationToken token, Action<IUploadProgress> ProgressChanged);

        /// <summary>
        /// All paging and filter values are passed as strings, including maxResults.
        /// </summary>
        Task<JsonObject> ListSync(string maxResults, string pageToken, string projection, string q);
        Task<JsonObject> PatchSync(string fileId);
        Task<JsonObject> TouchSync(string fileId);
        Task<JsonObject> TrashSync(string fileId);
        Task<JsonObject> UntrashSync(string fileId);
        Task<JsonObject> UpdateSync(string fileId, JsonObject item);
        /// <summary>
        /// Registers a watch channel on the file; all channel fields are strings.
        /// </summary>
        Task<JsonObject> WatchSync(string fileId, string id, string token, string type, string address, string ttl);
    }
}
