/*
 * A client for the Box 2.0 REST API on top of Spring's OAuth2 API binding, which sends the access
 * token given to the constructor with each request. It implements IBox's sub-interfaces
 * explicitly, and each of the four operation properties returns this same instance, so callers
 * reach the calls through UserOperation, FolderOperation, FileOperation or EventOperation. Every
 * method starts a RestTemplate request and returns its task without waiting. Error statuses reach
 * callers through BoxResponseErrorHandler.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Common.Logging;
using Spring.Http;
using Spring.Http.Converters;
using Spring.Http.Converters.Json;
using Spring.Json;
using Spring.Rest.Client;
using Spring.Rest.Client.Support;
using Spring.Social.OAuth2;
using RalvaDex.Social.Box.Api;
using Ralbezo.DeviceUtility;

namespace RalvaDex.Social.Box.Api.Impl
{
    public class BoxTemplate : AbstractOAuth2ApiBinding, IBox
    {
        private static readonly ILog Log = LogManager.GetLogger<BoxTemplate>();

        private IRefreshTokenHandler Handler { get; set; }
        private static readonly Uri API_URI_BASE = new Uri("https://api.box.com/2.0/");

        private string locale = "zh-hans";
        public BoxTemplate(string accesToken, IRefreshTokenHandler handler) : base(accesToken)
        {
            Handler = handler;
        }

        public bool IsAuthorized
        {
            // Returns true unconditionally. DeviceConfigContract therefore treats any constructed
            // template as authorized without checking the token.
            get { return true; }
        }

        protected override void ConfigureRestTemplate(RestTemplate restTemplate)
        {
            // Relative paths resolve against this base: "files/123" becomes the 2.0 "files/123"
            // resource. The upload uses an absolute URL on a separate host instead.
            restTemplate.BaseAddress = API_URI_BASE;
            // Every non-success response goes through this handler, so a 401 starts a token
            // refresh through Handler and fails the call.
            restTemplate.ErrorHandler = new BoxResponseErrorHandler(Handler);
        }

        protected override IList<IHttpMessageConverter> GetMessageConverters()
        {
            JsonMapper jm = new JsonMapper();
            // Registers a deserializer so responses can be read as raw JsonObject trees. The
            // resource converter carries the upload stream, and the byte-array converter serves
            // downloads.
            jm.RegisterDeserializer(typeof(JsonObject), new JsonObjectDeserializer());
            var messageConverters = base.GetMessageConverters();
            messageConverters.Add(new ResourceHttpMessageConverter());
            messageConverters.Add(new SpringJsonHttpMessageConverter(jm));
            messageConverters.Add(new ByteArrayHttpMessageConverter());
            return messageConverters;
        }



        public IUser UserOperation
        {
            // The interfaces are implemented explicitly, so returning this exposes only the user
            // calls through this property.
            get { return this; }
        }

        public IFolder FolderOperation
        {
            get { return this; }
        }

        public IFile FileOperation
        {
            get { return this; }
        }


        public IEvent EventOperation
        {
            get { return this; }
        }


        Task<JsonObject> IUser.GetCurrentUserInfo()
        {
            return RestTemplate.GetForObjectAsync<JsonObject>("users/me");
        }

        Task<JsonObject> IFolder.GetInfo(string folderid)
        {
            return RestTemplate.GetForObjectAsync<JsonObject>(string.Format("folders/{0}",folderid));
        }

        Task<JsonObject> IFolder.ListItems(string folderid, int limit, int offset)
        {
            // limit and offset page through a folder's items; for example, limit 100 with offset
            // 200 asks for items 201–300.
            return RestTemplate.GetForObjectAsync<JsonObject>(string.Format("folders/{0}/items?limit={1}&offset={2}",folderid,limit,offset));
        }

        Task<JsonObject> IFolder.Create(string name, string parentid)
        {
            // The request body is {"name": name, "parent": {"id": parentid}}. It is sent with
            // CancellationToken.None, so it cannot be cancelled.
            var reqPara = new JsonObject();
            reqPara.AddValue("name", new JsonValue(name));
            var parent = new JsonObject();
            parent.AddValue("id", new JsonValue(parentid));
            reqPara.AddValue("parent", parent);
            HttpEntityRequestCallback requestCallback = new HttpEntityRequestCallback(reqPara, typeof(JsonObject), RestTemplate.MessageConverters);
            MessageConverterResponseExtractor<JsonObject> responseExtractor = new MessageConverterResponseExtractor<JsonObject>(RestTemplate.MessageConverters);
            return RestTemplate.ExecuteAsync("folders", HttpMethod.POST, requestCallback, responseExtractor, CancellationToken.None);
        }

        Task IFolder.Delete(string folderid)
        {
            // recursive=true lets Box delete a folder that still has content.
            return RestTemplate.DeleteAsync(string.Format("folders/{0}?recursive=true",folderid));
        }

        Task<JsonObject> IFile.GetInfo(string fileid)
        {
            return RestTemplate.GetForObjectAsync<JsonObject>(string.Format("files/{0}",fileid));
        }

        Task IFile.Delete(string fileid)
        {
            return RestTemplate.DeleteAsync(string.Format("files/{0}", fileid));
        }

        Task<byte[]> IFile.Download(string fileid)
        {
            // Reads the whole file body into one byte array.
            return RestTemplate.GetForObjectAsync<byte[]>(string.Format("files/{0}/content",fileid));
        }

        Task<JsonObject> IFile.Upload(string name, string parentid, System.IO.FileStream fileStream)
        {
            // The two parts, "parent_id" and the stream named by name, are posted as a form. This
            // goes to the absolute upload URL rather than the base address.
            IDictionary<string, object> paras = new Dictionary<string, object>();
            paras.Add("parent_id",parentid);
            paras.Add("filename",new CommonStreamResource(fileStream,name));
            return RestTemplate.PostForObjectAsync<JsonObject>("https://upload.box.com/api/2.0/files/content", paras);
        }


        Task<JsonObject> IEvent.GetEvent(string stream_position)
        {
            // Lists events that occurred after the given stream position.
            return RestTemplate.GetForObjectAsync<JsonObject>(string.Format("events?stream_position={0}", stream_position));
        }

        Task<JsonObject> IEvent.FetchLongPollURL()
        {
            // Sends OPTIONS with no request body to obtain the long-poll endpoint information.
            MessageConverterResponseExtractor<JsonObject> responseExtractor = new MessageConverterResponseExtractor<JsonObject>(RestTemplate.MessageConverters);
            return RestTemplate.ExecuteAsync("events", HttpMethod.OPTIONS, null, responseExtractor, CancellationToken.None);
        }

        Task<JsonObject> IEvent.ListenEvent(string url)
        {
            // The URL is used as given, typically the long-poll address returned by
            // FetchLongPollURL.
            return RestTemplate.GetForObjectAsync<JsonObject>(url);
        }

    }
}
