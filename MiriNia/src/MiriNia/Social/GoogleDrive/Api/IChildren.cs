using System.Threading.Tasks;
using Spring.Json;

namespace MiriNia.Social.GoogleDrive.Api
{
    /// <summary>
    /// The interface that provides access to GoogleDrive "rest/drive/v2/files/'fileId'/children" operations.
    /// </summary>
    public interface IChildren
    {
        /// <summary>
        /// Gets a value indicating deletes a child from a folder synchronously.
        /// </summary>
        /// <param name="folderId">The ID of the folder.</param>
        /// <param name="childId">The ID of the child.</param>
        Task DeleteSync(string folderId, string childId);

        /// <summary>
        /// Gets a value indicating gets a child of a folder synchronously.
        /// </summary>
        /// <param name="folderId">The ID of the folder.</param>
        /// <param name="childId">The ID of the child.</param>
        Task<JsonObject> GetSync(string folderId, string childId);

        /// <summary>
        /// Gets a value indicating inserts a file into a folder synchronously.
        /// </summary>
        /// <param name="folderId">The ID of the folder.</param>
        Task<JsonObject> InsertSync(string folderId);

        /// <summary>
        /// Gets a value indicating lists a folder's children synchronously.
        /// </summary>
        /// <param name="folderId">The ID of the folder.</param>
        /// <param name="maxResults">
        /// Maximum number of children to return.
        /// </param>
        /// <param name="pageToken">
        /// Page token for children.
        /// </param>
        /// <param name="q">
        /// Query string for searching children.
        /// </param>
        Task<JsonObject> ListSync(string folderId, string maxResults, string pageToken, string q);
    }
}
