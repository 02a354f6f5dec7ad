/*
 * Request callback that adds X-Upload-Content-Type and X-Upload-Content-Length headers after
 * HttpEntityRequestCallback has done its own work on the request. The values come from the
 * five-argument constructor. The two-argument one leaves them at their defaults of null and 0, and
 * DoWithRequest adds them all the same. The length is written as a decimal string.
 */
using System;
using System.Collections.Generic;
using Spring.Rest.Client.Support;
using Spring.Http.Converters;
using Spring.Http.Client;
using Spring.Http;

namespace SolbeRo.Social.Gokuai.Api.Impl
{
    public class ResumableUploadCallback : HttpEntityRequestCallback
    {
        private string _XUploadContentType;
        private int _XUploadContentLength;
        private string _ContentType;

        public ResumableUploadCallback(object requestBody, IList<IHttpMessageConverter>
               messageConverters) : base(requestBody, messageConverters)
        { }

        public ResumableUploadCallback(string XUploadContentType, int XUploadContentLength, object requestBody, Type responseType, IList<IHttpMessageConverter>
            messageConverters) : base(requestBody, responseType, messageConverters)
        {
            _XUploadContentType = XUploadContentType;
            _XUploadContentLength = XUploadContentLength;
        }

        public override void DoWithRequest(IClientHttpRequest request)
        {
            base.DoWithRequest(request);
            request.Headers.Add("X-Upload-Content-Type", _XUploadContentType);
            request.Headers.Add("X-Upload-Content-Length", _XUploadContentLength.ToString());
        }
    }
}
