/*
 * Maps Drive REST error responses to this program's exceptions. A 404 becomes
 * GoogleDriveApiException with PathNotFound. A 501 with a registered handler triggers a token
 * refresh instead of an error. Every other error raised by the default handler is rethrown wrapped
 * in an AggregateException.
 */
using System;
using Spring.Json;
using System.Net;
using Spring.Http;
using Spring.Rest.Client.Support;
using Spring.Rest.Client;
using Spring.Http.Converters.Json;
using Spring.Http.Converters.Xml;
using Spring.Http.Protocol;
using Common.Logging;
using Spring.Social.OAuth1;
using Spring.Social.OAuth2;
using Spring.Http.Converters;
using Spring.Http.Converters.Feed;
using Ralbezo.DeviceUtility;
namespace MiriNia.Social.GoogleDrive.Api.Impl
{
    // Custom ResponseErrorHandler for GoogleDrive error responses.
    class GoogleResponseErrorHandler : DefaultResponseErrorHandler
    {
        public GoogleResponseErrorHandler(IRefreshTokenHandler handler)
        {
            TokenExpiredHandle = handler;
        }
        public IRefreshTokenHandler TokenExpiredHandle { get; set; }
        public override void HandleError(Uri requestUri, HttpMethod requestMethod, HttpResponseMessage<byte[]> response)
        {
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new GoogleDriveApiException("Google drive", GoogleDriveApiError.PathNotFound);
            }
            if (response.StatusCode == HttpStatusCode.NotImplemented && TokenExpiredHandle != null)
            {
                // The task returned by OnTokenExpired is not awaited, and returning here means no
                // exception reaches the caller for this response.
                this.TokenExpiredHandle.OnTokenExpired();
                return;
            }
            try
            {
                base.HandleError(requestUri, requestMethod, response);
            }
            catch (Exception e)
            {
                // The default handler's exception becomes the inner exception, where
                // AggregateException.Handle predicates can inspect it.
                throw new AggregateException("Error consuming GoogleDrive REST API.", e);
            }
        }
    }
}
