using System.Threading.Tasks;
using Spring.Json;

namespace MiriNia.Social.GoogleDrive.Api
{
    /// <summary>
    /// The interface that provides access to GoogleDrive "rest/drive/v2/about" operations.
    /// </summary>
    public interface IAbout {
        /// <summary>
        /// Gets a value indicating gets the current user's about information synchronously.
        /// </summary>
        Task<JsonObject> GetSync();
    }
}
