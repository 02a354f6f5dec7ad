/*
 * Request callback for starting a resumable upload. It prepares the request from the entity
 * through the base class, then adds X-Upload-Content-Type and X-Upload-Content-Length headers.
 * Their values are taken from the second constructor's arguments.
 */
using System;
using System.Collections.Generic;
using Spring.Http.Client;
using Spring.Http.Converters;
using Spring.Rest.Client.Support;

namespace MiriNia.Social.GoogleDrive.Api.Impl
{
    public class ResumableUploadCallback : HttpEntityRequestCallback
    {
        private string _XUploadContentType;
        private int _XUploadContentLength;
        private string _ContentType;

         /// <summary>
         /// With this constructor both header fields keep their defaults, null and 0, and
         /// DoWithRequest still adds both headers.
         /// </summary>
         public ResumableUploadCallback(object requestBody, IList<IHttpMessageConverter> messageConverters)
             : base(requestBody, messageConverters)
         {
         }
         public ResumableUploadCallback(string XUploadContentType,int XUploadContentLength,object requestBody, Type responseType, IList<IHttpMessageConverter> messageConverters)
            : base(requestBody,responseType,messageConverters) 
         {
             _XUploadContentType = XUploadContentType;
             _XUploadContentLength = XUploadContentLength;
         }

         public override void DoWithRequest(IClientHttpRequest request)
         {
             base.DoWithRequest(request);
             // The headers are added only after the base callback has handled the request entity.
             request.Headers.Add("X-Upload-Content-Type", _XUploadContentType);
             request.Headers.Add("X-Upload-Content-Length", _XUploadContentLength.ToString());
         }
    }
}
