// Stand-in for Spring.NET Social Dropbox (Spring.Social.Dropbox.dll), which no package registry
// serves: the Dropbox (API version 1) operations the Dropbox client calls, the models it reads and
// the service provider with its OAuth1 flow. Each request goes through RestTemplate, signed with
// OAuth1 (its hosts api.dropbox.com, api-content.dropbox.com and www.dropbox.com go elsewhere with a
// CLOUD_HOST_ setting, see Spring.Rest's CloudHost). Own code, written from what the client calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Spring.Http;
using Spring.Http.Client;
using Spring.Http.Converters;
using Spring.Http.Converters.FormHttp;
using Spring.Http.Converters.Json;
using Spring.IO;
using Spring.Json;
using Spring.Rest.Client;
using Spring.Rest.Client.Support;
using Spring.Social.Dropbox.Api;
using Spring.Social.OAuth1;

namespace Spring.IO
{
    /// <summary>
    /// A file on disk to send.
    /// </summary>
    public class FileResource : IResource
    {
        private readonly string m_path;

        public FileResource(string path)
        {
            m_path = path;
        }

        public Stream GetStream()
        {
            return new MemoryStream(File.ReadAllBytes(m_path), false);
        }

        public string Filename
        {
            get { return Path.GetFileName(m_path); }
        }
    }
}

namespace Spring.Social.Dropbox.Api
{
    public enum AccessLevel
    {
        Full,
        AppFolder,
    }

    public class DropboxProfile
    {
        public string DisplayName { get; set; }
        public string Email { get; set; }
    }

    public class MetadataParameters
    {
        public MetadataParameters()
        {
            IncludeContents = true;
        }

        public string Hash { get; set; }
        public bool IncludeContents { get; set; }
        public bool IncludeDeleted { get; set; }
        public int? FileLimit { get; set; }
    }

    /// <summary>
    /// The metadata of a file or folder; a listed folder holds its Contents.
    /// </summary>
    public class Entry
    {
        public string Path { get; set; }
        public bool IsDirectory { get; set; }
        public bool IsDeleted { get; set; }
        public long Bytes { get; set; }
        public string Hash { get; set; }
        public string Revision { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public IList<Entry> Contents { get; set; }

        internal static Entry FromJson(JsonValue json)
        {
            if (json == null || !(json is JsonObject))
                return null;
            Entry entry = new Entry
            {
                Path = json.GetValue<string>("path"),
                IsDirectory = json.ContainsName("is_dir") && json.GetValue<bool>("is_dir"),
                IsDeleted = json.ContainsName("is_deleted") && json.GetValue<bool>("is_deleted"),
                Bytes = json.ContainsName("bytes") ? json.GetValue<long>("bytes") : 0,
                Hash = json.ContainsName("hash") ? json.GetValue<string>("hash") : null,
                Revision = json.ContainsName("rev") ? json.GetValue<string>("rev") : null,
            };
            DateTime modified;
            if (json.ContainsName("modified") && DateTime.TryParse(json.GetValue<string>("modified"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out modified))
                entry.ModifiedDate = modified;
            if (json.ContainsName("contents"))
                entry.Contents = json.GetValue<List<JsonValue>>("contents").Select(FromJson).ToList();
            return entry;
        }
    }

    /// <summary>
    /// The bytes of a file (or of the range asked for) with its metadata.
    /// </summary>
    public class DropboxFile
    {
        public byte[] Content { get; set; }
        public Entry Metadata { get; set; }
    }

    /// <summary>
    /// A path and its metadata now; null metadata means the path is gone.
    /// </summary>
    public class DeltaEntry
    {
        public string Path { get; set; }
        public Entry Metadata { get; set; }
    }

    public class DeltaPage
    {
        public IList<DeltaEntry> Entries { get; set; }
        public string Cursor { get; set; }
        public bool HasMore { get; set; }
        public bool Reset { get; set; }
    }

    public interface IDropbox : IApiBinding
    {
        Task<DropboxProfile> GetUserProfileAsync();
        Task<Entry> GetMetadataAsync(string path);
        Task<Entry> GetMetadataAsync(string path, MetadataParameters parameters);
        Task<Entry> UploadFileAsync(IResource file, string path, bool overwrite, string revision, CancellationToken cancellationToken);
        Task<DropboxFile> DownloadFileAsync(string path);
        Task<DropboxFile> DownloadPartialFileAsync(string path, long startOffset, long length, string revision, CancellationToken cancellationToken);
        Task<Entry> DeleteAsync(string path);
        Task<Entry> CreateFolderAsync(string path);
        Task<Entry> MoveAsync(string fromPath, string toPath);
        Task<DeltaPage> DeltaAsync(string cursor);
    }
}

namespace Spring.Social.Dropbox.Api.Impl
{
    /// <summary>
    /// IDropbox over the service's REST API: paths are below the root "dropbox" (full access) or
    /// "sandbox" (the application's folder).
    /// </summary>
    public class DropboxTemplate : AbstractOAuth1ApiBinding, IDropbox
    {
        private readonly string m_root;

        public DropboxTemplate(string consumerKey, string consumerSecret, string accessToken, string accessTokenSecret, AccessLevel accessLevel)
            : base(consumerKey, consumerSecret, accessToken, accessTokenSecret)
        {
            m_root = accessLevel == AccessLevel.Full ? "dropbox" : "sandbox";
        }

        private static string Api(string rest) { return "https://api.dropbox.com/1/" + rest; }
        private static string Content(string rest) { return "https://api-content.dropbox.com/1/" + rest; }

        private static string EscapePath(string path)
        {
            return string.Join("/", (path ?? string.Empty).Trim('/').Split('/').Select(Uri.EscapeDataString));
        }

        private static string Query(string path)
        {
            return Uri.EscapeDataString(path ?? string.Empty);
        }

        protected override IList<IHttpMessageConverter> GetMessageConverters()
        {
            return new List<IHttpMessageConverter>
            {
                new ByteArrayHttpMessageConverter(),
                new StringHttpMessageConverter(),
                new ResourceHttpMessageConverter(),
                new FormHttpMessageConverter(),
                new SpringJsonHttpMessageConverter(new JsonMapper()),
            };
        }

        private Task<T> Json<T>(string url, HttpMethod method, object body, Func<JsonValue, T> read, CancellationToken token)
        {
            return RestTemplate.ExecuteAsync(url, method, new HttpEntityRequestCallback(body, typeof(JsonValue), RestTemplate.MessageConverters),
                new JsonExtractor<T>(RestTemplate.MessageConverters, read), token);
        }

        /// <summary>
        /// 304 (the listing has not changed since its hash) reads as null.
        /// </summary>
        private class JsonExtractor<T> : IResponseExtractor<T>
        {
            private readonly MessageConverterResponseExtractor<JsonValue> m_json;
            private readonly Func<JsonValue, T> m_read;

            public JsonExtractor(IList<IHttpMessageConverter> converters, Func<JsonValue, T> read)
            {
                m_json = new MessageConverterResponseExtractor<JsonValue>(converters);
                m_read = read;
            }

            public T ExtractData(IClientHttpResponse response)
            {
                if (response.StatusCode == HttpStatusCode.NotModified)
                    return default(T);
                return m_read(m_json.ExtractData(response));
            }
        }

        private class FileExtractor : IResponseExtractor<DropboxFile>
        {
            public DropboxFile ExtractData(IClientHttpResponse response)
            {
                MemoryStream content = new MemoryStream();
                response.Body.CopyTo(content);
                string metadata = response.Headers.GetSingleValue("x-dropbox-metadata");
                return new DropboxFile
                {
                    Content = content.ToArray(),
                    Metadata = metadata == null ? null : Entry.FromJson(JsonValue.Parse(metadata)),
                };
            }
        }

        public Task<DropboxProfile> GetUserProfileAsync()
        {
            return Json(Api("account/info"), HttpMethod.GET, null, json => new DropboxProfile
            {
                DisplayName = json.GetValue<string>("display_name"),
                Email = json.ContainsName("email") ? json.GetValue<string>("email") : null,
            }, CancellationToken.None);
        }

        public Task<Entry> GetMetadataAsync(string path)
        {
            return GetMetadataAsync(path, null);
        }

        public Task<Entry> GetMetadataAsync(string path, MetadataParameters parameters)
        {
            parameters = parameters ?? new MetadataParameters();
            string url = Api("metadata/" + m_root + "/" + EscapePath(path) + "?list=" + (parameters.IncludeContents ? "true" : "false"));
            if (parameters.IncludeDeleted)
                url += "&include_deleted=true";
            if (parameters.FileLimit.HasValue)
                url += "&file_limit=" + parameters.FileLimit.Value;
            if (parameters.Hash != null)
                url += "&hash=" + Uri.EscapeDataString(parameters.Hash);
            return Json(url, HttpMethod.GET, null, Entry.FromJson, CancellationToken.None);
        }

        public Task<Entry> UploadFileAsync(IResource file, string path, bool overwrite, string revision, CancellationToken cancellationToken)
        {
            string url = Content("files_put/" + m_root + "/" + EscapePath(path) + "?overwrite=" + (overwrite ? "true" : "false"));
            if (revision != null)
                url += "&parent_rev=" + Uri.EscapeDataString(revision);
            return Json(url, HttpMethod.PUT, file, Entry.FromJson, cancellationToken);
        }

        public Task<DropboxFile> DownloadFileAsync(string path)
        {
            return RestTemplate.ExecuteAsync(Content("files/" + m_root + "/" + EscapePath(path)), HttpMethod.GET, null, new FileExtractor(), CancellationToken.None);
        }

        public Task<DropboxFile> DownloadPartialFileAsync(string path, long startOffset, long length, string revision, CancellationToken cancellationToken)
        {
            string url = Content("files/" + m_root + "/" + EscapePath(path));
            if (revision != null)
                url += "?rev=" + Uri.EscapeDataString(revision);
            HttpEntity range = new HttpEntity();
            range.Headers["Range"] = string.Format("bytes={0}-{1}", startOffset, startOffset + length - 1);
            return RestTemplate.ExecuteAsync(url, HttpMethod.GET, new HttpEntityRequestCallback(range, RestTemplate.MessageConverters),
                new FileExtractor(), cancellationToken);
        }

        public Task<Entry> DeleteAsync(string path)
        {
            return Json(Api("fileops/delete?root=" + m_root + "&path=" + Query(path)), HttpMethod.POST, null, Entry.FromJson, CancellationToken.None);
        }

        public Task<Entry> CreateFolderAsync(string path)
        {
            return Json(Api("fileops/create_folder?root=" + m_root + "&path=" + Query(path)), HttpMethod.POST, null, Entry.FromJson, CancellationToken.None);
        }

        public Task<Entry> MoveAsync(string fromPath, string toPath)
        {
            return Json(Api("fileops/move?root=" + m_root + "&from_path=" + Query(fromPath) + "&to_path=" + Query(toPath)),
                HttpMethod.POST, null, Entry.FromJson, CancellationToken.None);
        }

        public Task<DeltaPage> DeltaAsync(string cursor)
        {
            string url = Api("delta" + (cursor == null ? string.Empty : "?cursor=" + Uri.EscapeDataString(cursor)));
            return Json(url, HttpMethod.POST, null, json => new DeltaPage
            {
                Entries = json.GetValue<List<JsonValue>>("entries").Select(e =>
                {
                    List<JsonValue> pair = e.GetValue<List<JsonValue>>();
                    return new DeltaEntry { Path = pair[0].GetValue<string>(), Metadata = Entry.FromJson(pair[1]) };
                }).ToList(),
                Cursor = json.GetValue<string>("cursor"),
                HasMore = json.GetValue<bool>("has_more"),
                Reset = json.GetValue<bool>("reset"),
            }, CancellationToken.None);
        }
    }
}

namespace Spring.Social.Dropbox.Connect
{
    using Spring.Social.Dropbox.Api.Impl;

    /// <summary>
    /// The Dropbox application (its key and secret) with its OAuth1 end points.
    /// </summary>
    public class DropboxServiceProvider : AbstractOAuth1ServiceProvider<IDropbox>
    {
        private readonly AccessLevel m_accessLevel;

        public DropboxServiceProvider(string appKey, string appSecret, AccessLevel accessLevel)
            : base(appKey, appSecret, new OAuth1Template(appKey, appSecret,
                "https://api.dropbox.com/1/oauth/request_token",
                "https://www.dropbox.com/1/oauth/authorize",
                "https://api.dropbox.com/1/oauth/access_token"))
        {
            m_accessLevel = accessLevel;
        }

        public override IDropbox GetApi(string accessToken, string secret)
        {
            return new DropboxTemplate(ConsumerKey, ConsumerSecret, accessToken, secret, m_accessLevel);
        }
    }
}

namespace Spring.Social.Dropbox
{
    // The Dropbox client imports this namespace; it uses nothing from it.
    internal static class NamespacePlaceholder { }
}
