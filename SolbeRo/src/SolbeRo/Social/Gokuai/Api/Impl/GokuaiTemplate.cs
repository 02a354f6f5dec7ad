/*
 * Talks to the drive's REST API through Spring.NET's RestTemplate, which is set up with the API
 * base address, a JSON converter and an error handler that receives the refresh-token handler.
 * Every request URL goes through BuildUrl, which adds the access token and an HMAC-SHA1 signature
 * over the parameter values, keyed by the client secret. Most methods return the request task
 * without waiting. UploadFile and DownloadFile block on a first lookup request before moving the
 * file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Http;
using Spring.Http.Converters;
using Spring.Http.Converters.Json;
using Spring.Json;
using Spring.Rest.Client;
using Spring.Rest.Client.Support;
using Spring.Social.OAuth2;
using Ralbezo.DeviceUtility;
using Common.Logging;
using System.Threading.Tasks;
using System.Text;
using System.Net;
using System.Security.Cryptography;
using System.IO;
using System.Threading;

namespace SolbeRo.Social.Gokuai.Api.Impl
{
    public class GokuaiTemplate : AbstractOAuth2ApiBinding, IGokuai
    {
        private string AccessToken { get; set; }
        private string ClientSecret { get; set; }
        private IRefreshTokenHandler Handler { get; set; }

        private static readonly ILog Log = LogManager.GetLogger(typeof(GokuaiTemplate));


        private static readonly Uri API_URI_BASE = new Uri("https://a.goukuai.cn/1/");


        public GokuaiTemplate(string clientsecret, IRefreshTokenHandler handler, string accesToken)
            : base(accesToken)
        {
            ClientSecret = clientsecret;
            Handler = handler;
            AccessToken = accesToken;
        }

        private string BuildUrl(string url, SortedDictionary<string, string> dict)
        {
            if (dict == null)
            {
                // A null dictionary still gets the token and the signature.
                dict = new SortedDictionary<string, string>();
            }
            // A token or sign supplied by the caller is kept as it is.
            if (!dict.ContainsKey("token"))
            {
                dict.Add("token", AccessToken);
            }

            if (!dict.ContainsKey("sign"))
            {
                // Only the values are signed, in the SortedDictionary's key order and joined by a
                // newline character; the token is always present, so Aggregate never meets an
                // empty sequence. Example: fullpath "/a" and token "T" sign "/a", newline, "T".
                string params_str = dict.Select<KeyValuePair<string, string>, string>(x => x.Value).Aggregate((current, next) => current + "\n" + next);
                byte[] sign_bytes = new HMACSHA1(UTF8Encoding.UTF8.GetBytes(ClientSecret)).ComputeHash(UTF8Encoding.UTF8.GetBytes(params_str));
                // Base64 output can contain '+', '/' and '='. Escaping keeps them intact in the
                // query string. The other values are escaped when the URL is built.
                string sign = Uri.EscapeDataString(Convert.ToBase64String(sign_bytes));
                dict.Add("sign", sign);
            }

            // Keys come out sorted and the leading '&' is trimmed: fullpath "/a" and token "T"
            // give "?fullpath=%2Fa&sign=…&token=T". A null value becomes an empty string.
            return url + "?" + dict.Aggregate(string.Empty, (current, next) => current + "&" + next.Key + "=" + (next.Key == "sign" ? next.Value : Uri.EscapeDataString(next.Value ?? string.Empty))).TrimStart(new char[] { '&' });
        }

        public bool IsAuthorized
        {
            // Reports true without checking the token.
            get { return true; }
        }

        protected override void ConfigureRestTemplate(RestTemplate restTemplate)
        {
            restTemplate.BaseAddress = API_URI_BASE;

            restTemplate.MessageConverters = GetMessageConverters();

            restTemplate.ErrorHandler = new GokuaiResponseErrorHandler(Handler);
        }

        protected override IList<IHttpMessageConverter> GetMessageConverters()
        {
            JsonMapper jsonMapper = new JsonMapper();
            jsonMapper.RegisterDeserializer(typeof(JsonObject), new JsonObjectDeserializer());
            // The JSON, resource and byte-array converters are added after the base converters.
            IList<IHttpMessageConverter> converters = base.GetMessageConverters();
            converters.Add(new GokuaiHttpMessageConverter(jsonMapper));
            converters.Add(new ResourceHttpMessageConverter());
            converters.Add(new ByteArrayHttpMessageConverter());
            return converters;
        }

        public Task<JsonObject> GetAccountInfoSync()
        {
            return RestTemplate.GetForObjectAsync<JsonObject>(BuildUrl("account/info", null));
        }

        public Task<JsonObject> GetFileInfoSync(string fullpath)
        {
            SortedDictionary<string, string> dict = new SortedDictionary<string, string>();
            dict.Add("fullpath", fullpath);
            return RestTemplate.GetForObjectAsync<JsonObject>(BuildUrl("file/info", dict));
        }

        public Task<JsonObject> GetFileListSync(int start,string fullPath)
        {
            SortedDictionary<string, string> dict = new SortedDictionary<string, string>();
            dict.Add("start", start.ToString());
            dict.Add("fullpath", fullPath);
            return RestTemplate.GetForObjectAsync<JsonObject>(BuildUrl("file/ls", dict));
        }

        public Task<JsonObject> CreateFolderSync(string fullPath)
        {
            SortedDictionary<string, string> dict = new SortedDictionary<string, string>();
            dict.Add("fullpath", fullPath);
            return RestTemplate.GetForObjectAsync<JsonObject>(BuildUrl("file/create_folder", dict));
        }

        public Task<JsonObject> SearchSync(string fullpath)
        {
            JsonObject JSON1 = new JsonObject();
            // Builds the condition [{"include":[{"path":["prefix", fullpath]}]}], which is sent as
            // a query parameter with an empty POST body.
            JSON1.AddValue("path", new JsonArray(new JsonValue[] { new JsonValue("prefix"), new JsonValue(fullpath) }));
            JsonObject JSON2 = new JsonObject();
            JSON2.AddValue("include", new JsonArray(new JsonValue[] { JSON1 }));
            JsonArray JSON = new JsonArray(new JsonValue[] { JSON2 });
            SortedDictionary<string, string> dict = new SortedDictionary<string, string>();
            dict.Add("condition", JSON.ToString());
            Log.ErrorFormat("SearchSync condition:{0}", JSON.ToString());
            return RestTemplate.PostForObjectAsync<JsonObject>(BuildUrl("file/search", dict), null);
        }

        public Task<JsonObject> UploadFile(string fullPath, FileStream stream)
        {
            SortedDictionary<string, string> dict = new SortedDictionary<string, string>();
            dict.Add("fullpath", fullPath);
            // Blocks for the upload server address. BuildUrl writes token and sign into dict, so
            // the second BuildUrl below reuses this token and signature rather than computing new
            // ones.
            string server = RestTemplate.PostForObjectAsync<JsonObject>(BuildUrl("file/upload_server", dict), null).Result.GetValue<string>("server");
            IDictionary<string, object> uploadFileData = new Dictionary<string, object>
            {
                { "filefield", "file" },
                { "file", new CommonStreamResource (stream) }
            };

            // The server address is prefixed to "/1/file/upload" and its query; the form body
            // names the part "file" and carries the stream.
            return RestTemplate.PostForObjectAsync<JsonObject>(server + BuildUrl("/1/file/upload", dict), uploadFileData);
        }

        public Stream DownloadFile(string fullPath)
        {
            string downloadUri = string.Empty;
            try
            {
                downloadUri = GetFileInfoSync(fullPath).Result.GetValue<string>("uri");
            }
            catch (AggregateException ex)
            {
                // Only an API exception with ErrorCode 40402 is absorbed, which leaves downloadUri
                // empty so that null is returned; Handle rethrows any other inner exception inside
                // a new AggregateException.
                ex.Handle(exception =>
                {
                    GokuaiApiException gex = exception as GokuaiApiException;
                    if (gex != null && gex.ErrorCode == 40402)
                    {
                        return true;
                    }
                    return false;
                });
            }
            if (string.IsNullOrEmpty(downloadUri))
            {
                return null;
            }
            string tempFile = Path.GetTempFileName();
            // The whole file is downloaded synchronously before any stream is returned.
            new WebClient().DownloadFile(downloadUri, tempFile);
            // DeleteOnClose removes the temp file once the caller disposes the stream.
            return new FileStream(tempFile, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, FileOptions.DeleteOnClose);
        }

        public Task DeleteSync(string fullPath)
        {
            SortedDictionary<string, string> dict = new SortedDictionary<string, string>();
            dict.Add("fullpath", fullPath);
            HttpEntityRequestCallback callback = new HttpEntityRequestCallback(null, GetMessageConverters());
            // No response body is read, and the request runs with CancellationToken.None, so a
            // caller's token can only end the caller's own wait.
            return RestTemplate.ExecuteAsync<object>(BuildUrl("file/del", dict), Spring.Http.HttpMethod.POST, callback, null, CancellationToken.None);
        }


        public Task<JsonValue> GetUpdate(int id, string fullPath, int type, int? startTime, int? endTime)
        {
            SortedDictionary<string, string> dict = new SortedDictionary<string, string>();
            dict.Add("member_id", id.ToString());
            dict.Add("fullpath", fullPath);
            dict.Add("type", type.ToString());
            // Start and end times are added only when they have values.
            if (startTime.HasValue)
            {
                dict.Add("start_time", startTime.ToString());
            }
            if (endTime.HasValue)
            {
                dict.Add("end_time", endTime.ToString());
            }
            return RestTemplate.GetForObjectAsync<JsonValue>(BuildUrl("updates/timeline", dict));
        }


        public Task<JsonValue> GetCompare(int version, long dateline, int size, bool init)
        {
            SortedDictionary<string, string> dict = new SortedDictionary<string, string>();
            dict.Add("version", version.ToString());
            dict.Add("dateline", dateline.ToString());
            dict.Add("size", size.ToString());
            // The init flag is sent as "1" or "0".
            dict.Add("init", init ? "1" : "0");
            return RestTemplate.GetForObjectAsync<JsonValue>(BuildUrl("file/compare", dict));
        }
    }
}
