using System.Threading.Tasks;

namespace Ralbezo.DeviceUtility
{
    /// <summary>
    /// Told by a service's error handler that the access token has expired; gets a new one.
    /// </summary>
    public interface IRefreshTokenHandler
    {
        Task OnTokenExpired();
    }
}
