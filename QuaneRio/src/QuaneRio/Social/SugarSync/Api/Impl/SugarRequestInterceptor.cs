using System;
using System.Net;
using Spring.Http.Client.Interceptor;
using Spring.Util;

namespace QuaneRio.Social.SugarSync.Api.Impl
{
    /// <summary>
    /// ClientHttpRequestInterceptor, used in conjunction with a RestTemplate,
    /// that adds the SugarSync access token to requests sent to the SugarSync API.
    /// </summary>
    /// 
    public class SugarRequestInterceptor : IClientHttpRequestBeforeInterceptor
    {
        /// <summary>
        /// The access token sent with each request.
        /// </summary>
        private String m_accessToken;


        /// <summary>
        /// The token is stored as given and later sent as the whole header value, without a scheme
        /// prefix.
        /// </summary>
        public SugarRequestInterceptor(String accessToken) 
        {
            m_accessToken = accessToken;
        }

        /// <summary>
        /// Sets the <code>Authorization</code> HTTP request header to the access token
        /// given to this interceptor.
        /// </summary>
        /// <param name="request">
        /// The HTTP request being constructed within the <see cref="Spring.Rest.Client.RestTemplate"/>.
        /// </param>
        public void BeforeExecute(IClientHttpRequestContext request)
        {
            // Overwrites any Authorization header that is already on the request.
            request.Headers["Authorization"] = m_accessToken;
        }

    }
}
