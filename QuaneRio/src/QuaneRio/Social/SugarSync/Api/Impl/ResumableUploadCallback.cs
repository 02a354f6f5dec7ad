/*
 * Request callback that writes the request entity through the base class and then adds two upload
 * headers: the content's MIME type and its total byte length, both supplied by the longer
 * constructor.
 */
using Spring.Http.Converters;
using Spring.Rest.Client.Support;
using System;
using System.Collections.Generic;

namespace QuaneRio.Social.SugarSync.Api.Impl
{
    public class ResumableUploadCallback : HttpEntityRequestCallback
    {
        private string _XUploadContentType;// MIME type
        private int _XUploadContentLength;//total bytes
        private string _ContentType;

        /// <summary>
        /// This constructor leaves both header fields at their defaults, so DoWithRequest adds a
        /// null type and a length of 0.
        /// </summary>
        public ResumableUploadCallback(Object requestBody, IList<IHttpMessageConverter> messageConverters)
            :base(requestBody, messageConverters)
        {
            
       
        }

        public ResumableUploadCallback(string XUploadContentType, int XUploadContentLength, Object requestBody, Type responseType, IList<IHttpMessageConverter> messageConverters)
            : base(requestBody, responseType, messageConverters)
        {
            _XUploadContentType = XUploadContentType;
            _XUploadContentLength = XUploadContentLength;
       
        }
        public override void DoWithRequest(global::Spring.Http.Client.IClientHttpRequest request)
        {
            base.DoWithRequest(request);
            request.Headers.Add("X-Upload-Content-Type", _XUploadContentType);
            request.Headers.Add("X-Upload-Content-Length", _XUploadContentLength.ToString());
            
        }
        
    }
}
