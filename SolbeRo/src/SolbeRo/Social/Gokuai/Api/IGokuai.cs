/*
 * Declares the Gokuai API binding: metadata, listing, folder creation, search, upload, download
 * and delete calls, plus update and comparison queries, most returning tasks of raw JSON rather
 * than typed results, while DownloadFile alone returns a Stream directly.
 */
using System;
using System.IO;
using Spring.Social;
using Spring.Json;
using System.Threading.Tasks;

namespace SolbeRo.Social.Gokuai.Api
{
    public interface IGokuai : IApiBinding//提供给用户用于提取Gokuai资料的API封装功能
    {
        Task<JsonObject> GetAccountInfoSync();

        Task<JsonObject> GetFileInfoSync(string fullPath);

        Task<JsonObject> GetFileListSync(int start, string fullPath);

        Task<JsonObject> CreateFolderSync(string fullPath);

        Task<JsonObject> SearchSync(string condition);

        Task<JsonObject> UploadFile(string fullPath, FileStream stream);

        Stream DownloadFile(string fullPath);
        Task DeleteSync(string fullPath);

        Task<JsonValue> GetUpdate( int id, string fullPath, int type, Nullable<int> startTime, Nullable<int> endTime);

        Task<JsonValue> GetCompare( int version, long dateline, int size, bool init);
    }
}
