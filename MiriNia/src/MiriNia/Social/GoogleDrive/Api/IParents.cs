/*
 * Declares asynchronous operations addressed by a folder id and, for single items, a child id.
 */
using Spring.Json;
using System.Threading.Tasks;

namespace MiriNia.Social.GoogleDrive.Api
{
    public interface IParents
    {
        Task DeleteSync(string folderId, string childId);
        Task<JsonObject> GetSync(string folderId, string childId);
        Task<JsonObject> InsertSync(string folderId);
        /// <summary>
        /// maxResults, pageToken and q are passed as plain strings.
        /// </summary>
        Task<JsonObject> ListSync(string folderId, string maxResults, string pageToken, string q);
    }
}
