/*
 * Turns non-success HTTP responses from the Box REST calls into exceptions. A 404 becomes
 * BoxApiException with PathNotFound. A 401 starts a token refresh when a handler is set, and other
 * statuses go through the Spring default handling. Every error except the 404 is thrown wrapped in
 * an AggregateException.
 */
using System;
using System.Net;
using Spring.Rest.Client;
using Spring.Rest.Client.Support;
using Spring.Http;
using Ralbezo.DeviceUtility;

namespace RalvaDex.Social.Box.Api.Impl
{
    /// <summary>
    /// A response error handler that converts Box API error responses to exceptions.
    /// </summary>
    internal class BoxResponseErrorHandler : DefaultResponseErrorHandler
    {
        /// <summary>
        /// May be null. A 401 is then handled by the default branch like any other error.
        /// </summary>
        public IRefreshTokenHandler TokenExpiredHandle { get; set; }

        public BoxResponseErrorHandler(IRefreshTokenHandler handler)
        {
            this.TokenExpiredHandle = handler;
        }

        public override void HandleError(Uri requestUri, HttpMethod requestMethod, HttpResponseMessage<byte[]> response)
        {
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new BoxApiException("Box drive", BoxApiError.PathNotFound);
            }
            if (response.StatusCode == HttpStatusCode.Unauthorized && null != TokenExpiredHandle)
            {
                // A 401 starts a refresh and still fails the call, as any other client error.
                TokenExpiredHandle.OnTokenExpired();
                // The Task returned by OnTokenExpired is not awaited. The refresh may still be
                // running when the caller receives this exception, and the failed request is not
                // retried here.
                throw new AggregateException("Error consuming GoogleDrive REST API.", new HttpClientErrorException(requestUri, requestMethod, response));
            }
            else
            {
                try
                {
                    // Whatever the default handler throws for the status is wrapped, so callers
                    // see the same AggregateException shape as for a 401.
                    base.HandleError(requestUri, requestMethod, response);
                }
                catch (Exception ex)
                {
                    throw new AggregateException("Error consuming GoogleDrive REST API.", ex);
                }
            }
        }
    }
}
