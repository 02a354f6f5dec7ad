using System.Threading.Tasks;
using Spring.Json;

namespace MiriNia.Social.GoogleDrive.Api
{
    /// <summary>
    /// The interface that provides access to GoogleDrive "rest/drive/v2/changes" operations.
    /// </summary>
    public interface IChanges {
        /// <summary>
        /// Gets a value indicating gets a specific change asynchronously.
        /// </summary>
        /// <param name="changeId">
        /// The ID of the change.
        /// </param>
        Task<JsonObject> GetSync(string changeId);

        /// <summary>
        /// Gets the list of changes for the current user.
        /// </summary>
        /// <param name="pageToken">
        /// The key of the page of results to return.
        /// </param>
        /// <param name="startChangeId">
        /// The ID of the smallest change to obtain.
        /// </param>
        Task<JsonObject> ListSync(int? pageToken, int? startChangeId);

        /// <summary>
        /// Gets a value indicating subscribes to all user file changes for current user.
        /// </summary>
        /// <param name="id">
        /// A unique identifier for the channel being created.
        /// </param>
        /// <param name="type">
        /// The type of delivery mechanism to use for this channel, 
        /// something like "web_hook", in the future may chang to something different.
        /// </param>
        /// <param name="address">
        /// A fully qualified URI that the target mechanism uses to deliver notifications.
        /// </param>
        Task<JsonObject> WatchSync(string id, string type, string address);
    }
}
