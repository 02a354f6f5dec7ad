/*
 * Wraps the Google Drive v2 REST API behind one OAuth2 object that implements the files, changes,
 * about, children and parents interfaces itself. Relative paths such as "files/{id}" resolve
 * against the API base address that is set in ConfigureRestTemplate. Most calls build a path, or a
 * JsonObject body, and hand back the RestTemplate task. The resumable upload is the exception: it
 * blocks on each request while it sends the stream in fixed-size chunks, reports progress through
 * a callback, and asks the server for its received range whenever a chunk fails before resending.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using MiriNia.Social.GoogleDrive.Api.Interface;
using Spring.Json;
using Spring.Http;
using Spring.Social.OAuth2;
using Spring.Rest.Client;
using Spring.Rest.Client.Support;
using Spring.Http.Converters;
using Spring.Http.Converters.Json;
using Ralbezo.DeviceUtility;

namespace MiriNia.Social.GoogleDrive.Api.Impl
{
    /// <summary>
    /// Several interfaces declare methods with the same names (GetSync, ListSync, DeleteSync), so
    /// those are implemented explicitly, and callers reach them through the properties at the end
    /// of the class, each of which returns this object under the matching interface type.
    /// </summary>
    public class GoogleDriveTemplate : AbstractOAuth2ApiBinding, IGoogleDrive, IFiles, IChanges, IAbout, IChildren, IParents
    {
        /// <summary>
        /// The trailing slash matters: without it, a relative path such as "about" would replace
        /// the "v2" segment instead of being appended after it.
        /// </summary>
        private static readonly Uri API_URI_BASE = new Uri("https://www.googleapis.com/drive/v2/");
        /// <summary>
        /// Kept only so that it can be passed to the error handler when the RestTemplate is
        /// configured.
        /// </summary>
        private IRefreshTokenHandler Handler { get; set; }

        private String locale = "zh-hans";

        public GoogleDriveTemplate(string accesToken, IRefreshTokenHandler handler)
            : base(accesToken)
        {
            this.Handler = handler;
        }

        /// <summary>
        /// Reports true whatever the access token is; nothing here checks it.
        /// </summary>
        public bool IsAuthorized { get { return true; } }

        protected override void ConfigureRestTemplate(Spring.Rest.Client.RestTemplate restTemplate)
        {
            // Every relative path used by the methods below, such as "about" or "changes/5",
            // becomes a full URL under this base.
            restTemplate.BaseAddress = API_URI_BASE;
            // The refresh-token handler given to the constructor is passed on here, so every
            // failed response goes through this handler.
            restTemplate.ErrorHandler = new GoogleResponseErrorHandler(this.Handler);
        }

        protected override IList<IHttpMessageConverter> GetMessageConverters()
        {
            //特殊类型的转换，增加Converter列表
            //修改当前Template所有对象调用的RestTemplate。
            var mapper = new JsonMapper();
            // A JsonObjectDeserializer is registered so that responses requested as JsonObject are
            // deserialized with it.
            mapper.RegisterDeserializer(typeof(JsonObject), new JsonObjectDeserializer());

            IList<IHttpMessageConverter> converters = base.GetMessageConverters();
            // The extra converters are appended after the base list, so the base ones are
            // consulted first.
            converters.Add(new ResourceHttpMessageConverter());
            converters.Add(new SpringJsonHttpMessageConverter(mapper));
            // Needed for the byte[] responses of partial downloads and for the raw byte[] bodies
            // of upload chunks.
            converters.Add(new ByteArrayHttpMessageConverter());

            return converters;
        }

        #region 便捷方法

        /// <summary>
        /// 生成URI
        /// </summary>
        /// <param name="uri">目标uri</param>
        /// <param name="dict">参数集合</param>
        /// <returns>返回结果URI</returns>
        private string BuildUri(string uri, IDictionary<string, object> dict)
        {
            // Aggregate with no seed throws on an empty sequence, so a dictionary with no entries
            // must return the path unchanged.
            if (dict.Count == 0)
            {
                return uri;
            }

            // Joins the pairs as given, with no escaping: for example, { pageToken: 5,
            // startChangeId: 10 } on "changes" gives "changes?pageToken=5&startChangeId=10".
            return uri + "?" + dict.Select(x => x.Key + "=" + x.Value).Aggregate((current, next) => current + "&" + next);
        }

        #endregion

        #region GoogleDriveApi

        public Task<JsonObject> GetSync()
        {   // 获取磁盘信息
            return RestTemplate.GetForObjectAsync<JsonObject>("about");
        }

        /// <summary>
        /// The change id is appended to the path as it is, for example "changes/42".
        /// </summary>
        Task<JsonObject> IChanges.GetSync(string changeId)
        {
            return RestTemplate.GetForObjectAsync<JsonObject>("changes/" + changeId);
        }

        Task<JsonObject> IChanges.ListSync(int? pageToken, int? startChangeId)
        {
            IDictionary<string, object> dict = new Dictionary<string, object>();

            // Only non-null arguments become query parameters, so calling with both arguments null
            // requests plain "changes".
            if (pageToken != null)
            {
                dict.Add("pageToken", pageToken);
            }
            if (startChangeId != null)
            {
                dict.Add("startChangeId", startChangeId);
            }

            return RestTemplate.GetForObjectAsync<JsonObject>(BuildUri("changes", dict));
        }

        /// <summary>
        /// Posts a body of the form {"id":…,"type":…,"address":…} and returns the server's reply as
        /// a JsonObject.
        /// </summary>
        Task<JsonObject> IChanges.WatchSync(string id, string type, string address)
        {
            JsonObject jo = new JsonObject();
            jo.AddValue("id", new JsonValue(id));
            jo.AddValue("type", new JsonValue(type));
            jo.AddValue("address", new JsonValue(address));
            return RestTemplate.PostForObjectAsync<JsonObject>("changes/watch", jo);
        }

        /// <summary>
        /// Both copy and trash post with a null body, so only the path selects the action.
        /// </summary>
        Task<JsonObject> IFiles.CopySync(string fileId)
        {
            return RestTemplate.PostForObjectAsync<JsonObject>("files/" + fileId + "/copy", null);
        }

        Task IFiles.DeleteSync(string fileId)
        {
            return RestTemplate.DeleteAsync("files/" + fileId);
        }

        Task<JsonObject> IFiles.GetSync(string fileId)
        {
            return RestTemplate.GetForObjectAsync<JsonObject>("files/" + fileId);
        }

        Task<byte[]> IFiles.DownloadPartialSync(JsonObject item, long startOffset, long length, CancellationToken token)
        {
            HttpEntity he = new HttpEntity();
            // The end of an HTTP byte range is inclusive: startOffset 0 and length 100 give
            // "bytes=0-99", so length must be at least 1.
            he.Headers.Add("Range", String.Format("bytes={0}-{1}", startOffset, startOffset + length - 1));
            var requestCallback = new HttpEntityRequestCallback(he, typeof(byte[]), RestTemplate.MessageConverters);
            var responseExtracor = new MessageConverterResponseExtractor<byte[]>(RestTemplate.MessageConverters);
            // The request goes to the absolute downloadUrl taken from the file's JSON, not to the
            // API base address.
            return RestTemplate.ExecuteAsync<byte[]>(item.GetValue<string>("downloadUrl"), HttpMethod.GET,
                                                     requestCallback, responseExtracor, token);
        }

        /// <summary>
        /// Posts the metadata object to "files" through the cancellable overload of ExecuteAsync,
        /// which the shorter helpers do not expose.
        /// </summary>
        Task<JsonObject> IFiles.InsertSync(JsonObject property, CancellationToken token)
        {
            var requestCallback = new HttpEntityRequestCallback(property, typeof(JsonObject), RestTemplate.MessageConverters);
            var responseExtracor = new MessageConverterResponseExtractor<JsonObject>(RestTemplate.MessageConverters);
            return RestTemplate.ExecuteAsync("files", HttpMethod.POST, requestCallback, responseExtracor, token);
        }

        /// <summary>
        /// Posts the metadata to the resumable upload endpoint and returns the session URI that the
        /// extractor reads from the Location header of the response.
        /// </summary>
        private Task<Uri> GetUploadUrl(String XUploadContentType, int XUploadContentLength, JsonObject property, CancellationToken token)
        {
            var callback = new ResumableUploadCallback(XUploadContentType, XUploadContentLength, //
                property, typeof(JsonObject), RestTemplate.MessageConverters);
            var responseExtractor = new LocationHeaderResponseExtractor();
            // This absolute URL lies outside the API base address, so the base address is not
            // applied to it.
            return RestTemplate.ExecuteAsync<Uri>("https://www.googleapis.com/upload/drive/v2/files?uploadType=resumable", HttpMethod.POST, callback, responseExtractor, token);
        }

        JsonObject IFiles.InsertResumable(Stream fileStream, JsonObject property, CancellationToken token, Action<IUploadProgress> ProgressChanged)
        {
            JsonObject result = new JsonObject();
            // The property object must carry "X-Upload-Content-Type" and
            // "X-Upload-Content-Length"; it is also sent as the request body.
            Task<Uri> uriTask = GetUploadUrl(
                property.GetValue<String>("X-Upload-Content-Type"),
                property.GetValue<int>("X-Upload-Content-Length"),
                property, token);
            // Blocks until the session URI arrives; every chunk below is sent as a PUT to that
            // URI.
            var uri = uriTask.Result;

            // 256 * 1024 * 4 = 1,048,576 bytes, so a 2.5 MiB stream goes up as 1 MiB, 1 MiB and
            // then 0.5 MiB.
            const long partialLength = 256 * 1024 * 4;//文件每片大小
            long length = partialLength;

            if (ProgressChanged != null) ProgressChanged(new ResumableUploadProgress(UploadStatus.Starting, 0));
            // The loop ends only when the stream position reaches its length, so a recovery seek
            // below can move the position back and cause data to be sent again.
            while (fileStream.Position != fileStream.Length)
            {
                try
                {
                    // The chunk is shortened only for the final remainder, for example 3,000,000 −
                    // 2,097,152 = 902,848 bytes.
                    length = Math.Min(fileStream.Length - fileStream.Position, length);
                    byte[] buffer = new byte[length];
                    fileStream.Read(buffer, 0, buffer.Length);

                    var partialContent = new HttpEntity(buffer);
                    // Read has already advanced the position, so the range is rebuilt backwards:
                    // the first chunk of a 3,000,000-byte file gives "bytes 0-1048575/3000000".
                    partialContent.Headers.Add("Content-Range", string.Format("bytes {0}-{1}/{2}", fileStream.Position - buffer.Length,
                                                            fileStream.Position - 1, fileStream.Length));
                    var partialCallback = new HttpEntityRequestCallback(partialContent, typeof(byte[]), RestTemplate.MessageConverters);
                    var partialExtractor = new MessageConverterResponseExtractor<JsonObject>(RestTemplate.MessageConverters);
                    var task = RestTemplate.ExecuteAsync<JsonObject>(uri, HttpMethod.PUT, partialCallback, partialExtractor, token);

                    // Holds the reply to the most recent chunk, which is what the method finally
                    // returns.
                    result = task.Result;
                    if (ProgressChanged != null) ProgressChanged(new ResumableUploadProgress(UploadStatus.Uploading, length));
                }
                catch (OperationCanceledException)
                {
                    // On cancellation, the reply from the last completed chunk is returned, or the
                    // empty object if no chunk completed.
                    return result;
                }
                catch (Exception)
                {
                    // Some failures only reflect a cancellation, so those also return at once
                    // instead of going on to a status query.
                    if (token.IsCancellationRequested) return result;
                    //网络异常或其它异常导致上传失败，部分分块已写入服务器

                    //先发一次请求获取写入文件的长度
                    var headers = new HttpHeaders();
                    headers.Add("Content-Range", String.Format("bytes */{0}", fileStream.Length));
                    var requestCallback = new HttpEntityRequestCallback(new HttpEntity(headers), typeof(JsonValue), RestTemplate.MessageConverters);
                    var responseExtractor = new HttpMessageResponseExtractor();
                    var response = RestTemplate.ExecuteAsync<HttpResponseMessage>(uri, HttpMethod.PUT, requestCallback, responseExtractor, token);
                    var result2 = response.Result;
                    // Status 308 means the upload is still incomplete, so any Range header tells
                    // where to resume.
                    if (result2.StatusCode == (HttpStatusCode)308)// HTTP 308 (Resume Incomplete表示当前传输未完成)
                    {
                        //与原始请求返回的格式相同。
                        if (result2.Headers.Get("Range") != null)//如果之前曾向您发送过上传状态，这样才会有Range标头
                        {
                            //本例的响应是 Range: bytes=0-4 即服务器已接收的字节范围
                            string[] range = result2.Headers.GetSingleValue("Range").Split(Char.Parse("-"));
                            // The last part after '-' is the final byte received: "bytes=0-4"
                            // gives 4 + 1 = 5, so the upload resumes at offset 5.
                            int loadedLen = Int32.Parse(range[range.Length - 1]) + 1;
                            fileStream.Seek(loadedLen, SeekOrigin.Begin); //定位到下一个未传输的位置                            
                        }
                        else
                        {
                            // A 308 reply without a Range header means nothing has been stored
                            // yet, so the upload starts over from offset 0.
                            fileStream.Seek(0, SeekOrigin.Begin);
                        }
                    }
                    else
                    {
                        // For any other status, the position moves back by the current chunk
                        // length so that the same chunk is sent again.
                        fileStream.Seek(fileStream.Position - length, SeekOrigin.Begin);//恢复到尚未上传的长度的初始位置
                    }
                    // The retry is reported as an error progress event that carries the status and
                    // the position to resume from.
                    if (ProgressChanged != null) ProgressChanged(new ResumableUploadProgress(
                        new Exception(String.Format("retry send,statusCode:{0},statusDesc:{1}", result2.StatusCode, result2.StatusDescription)),
                        fileStream.Position));
                }
            }
            // Reached only after the whole stream has been sent, and reports the full length as
            // uploaded.
            if (ProgressChanged != null) ProgressChanged(new ResumableUploadProgress(UploadStatus.Completed, fileStream.Length));

            return result;
        }

        Task<JsonObject> IFiles.ListSync(string maxResults, string pageToken, string projection, string q)
        {
            // Each parameter is appended with a leading '&', so maxResults "10" alone gives
            // "files?&maxResults=10"; values are not escaped.
            string url = string.Format("files?");
            if (!string.IsNullOrEmpty(maxResults))
            {
                url = url + string.Format("&maxResults={0}", maxResults);
            }
            if (!String.IsNullOrEmpty(pageToken))
            {
                url = url + string.Format("&pageToken={0}", pageToken);
            }
            if (!String.IsNullOrEmpty(projection))
            {
                url = url + string.Format("&projection={0}", projection);
            }
            if (!String.IsNullOrEmpty(q))
            {
                url = url + string.Format("&q={0}", q);
            }

            return RestTemplate.GetForObjectAsync<JsonObject>(url);
        }

        /// <summary>
        /// The unsupported operations throw when they are called, rather than returning a faulted
        /// task.
        /// </summary>
        Task<JsonObject> IFiles.PatchSync(string fileId)
        {
            throw new NotSupportedException();
        }

        Task<JsonObject> IFiles.TouchSync(string fileId)
        {
            throw new NotSupportedException();
        }

        Task<JsonObject> IFiles.TrashSync(string fileId)
        {
            return RestTemplate.PostForObjectAsync<JsonObject>("files/" + fileId + "/trash", null);
        }

        Task<JsonObject> IFiles.UntrashSync(string fileId)
        {
            throw new NotSupportedException();
        }

        Task<JsonObject> IFiles.UpdateSync(string fileId, JsonObject item)
        {
            var requestCallback = new HttpEntityRequestCallback(item, typeof(JsonObject), RestTemplate.MessageConverters);
            var responseExtracor = new MessageConverterResponseExtractor<JsonObject>(RestTemplate.MessageConverters);
            // Uses PUT with setModifiedDate=true and CancellationToken.None, so an update can't be
            // cancelled through this method.
            return RestTemplate.ExecuteAsync("files/" + fileId + "?setModifiedDate=true", HttpMethod.PUT, requestCallback, responseExtracor, CancellationToken.None);
        }

        /// <summary>
        /// The body nests ttl inside "params": {"id","token","type","address","params":{"ttl"}}.
        /// </summary>
        Task<JsonObject> IFiles.WatchSync(string fileId, string id, string token, string type, string address, string ttl)
        {
            JsonObject jo = new JsonObject();
            jo.AddValue("id", new JsonValue(id));
            jo.AddValue("token", new JsonValue(token));
            jo.AddValue("type", new JsonValue(type));
            jo.AddValue("address", new JsonValue(address));

            JsonObject pj = new JsonObject();
            pj.AddValue("ttl", new JsonValue(ttl));
            jo.AddValue("params", pj);

            return RestTemplate.PostForObjectAsync<JsonObject>("files/" + fileId + "/watch", jo);

        }

        Task IChildren.DeleteSync(string folderId, string childId)
        {
            return RestTemplate.DeleteAsync(string.Format("files/{0}/children/{1}", folderId, childId));
        }

        Task<JsonObject> IChildren.GetSync(string folderId, string childId)
        {
            return RestTemplate.GetForObjectAsync<JsonObject>(string.Format("files/{0}/children/{1}", folderId, childId));
        }

        Task<JsonObject> IChildren.InsertSync(string folderId)
        {
            return RestTemplate.PostForObjectAsync<JsonObject>(string.Format("files/{0}/children", folderId), null);
        }

        Task<JsonObject> IChildren.ListSync(string folderId, string maxResults, string pageToken, string q)
        {
            // Here each parameter ends with a trailing '&' and q is added last without one, so
            // maxResults "10" and q "x" give "files/f/children?maxResults=10&q=x".
            string url = string.Format("files/{0}/children?", folderId);
            if (!string.IsNullOrEmpty(maxResults))
            {
                url = url + string.Format("maxResults={0}&", maxResults);
            }
            if (!String.IsNullOrEmpty(pageToken))
            {
                url = url + string.Format("pageToken={0}&", pageToken);
            }
            if (!String.IsNullOrEmpty(q))
            {
                url = url + string.Format("q={0}", q);
            }
            return RestTemplate.GetForObjectAsync<JsonObject>(url);
        }

        Task IParents.DeleteSync(string fileId, string parentId)
        {
            return RestTemplate.DeleteAsync(string.Format("files/{0}/parents/{1}", fileId, parentId));
        }

        Task<JsonObject> IParents.GetSync(string folderId, string childId)
        {
            throw new NotSupportedException();
        }

        Task<JsonObject> IParents.InsertSync(string folderId)
        {
            throw new NotSupportedException();
        }

        Task<JsonObject> IParents.ListSync(string folderId, string maxResults, string pageToken, string q)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region 子结构
        /// <summary>
        /// Each of these properties returns this same instance under the named interface, so all of
        /// them share a single RestTemplate and token.
        /// </summary>
        public IFiles FilesOperations
        {
            get { return this; }
        }

        public IChanges ChangesOperations
        {
            get { return this; }
        }

        public IAbout AboutOperations
        {
            get { return this; }
        }

        public IChildren ChildrenOperations
        {
            get { return this; }
        }

        public IParents ParentsOperations
        {
            get { return this; }
        }

        #endregion
    }
}
