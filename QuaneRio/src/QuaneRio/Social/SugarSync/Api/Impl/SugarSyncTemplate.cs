/*
 * Wraps the SugarSync REST API over one RestTemplate rooted at the API base address. The
 * constructor installs a request interceptor built from the access token, the XML, byte-array and
 * resource converters, and an error handler tied to the refresh handler, so every call shares
 * them. Creation calls POST XML and return the new item's Location header. Reads GET XML or bytes,
 * and uploads PUT bytes. Item addresses are passed as strings, with suffixes such as /contents,
 * /version or /data appended.
 */
using Spring.Http;
using Spring.Http.Converters;
using Spring.Http.Converters.FormHttp;
using Spring.Http.Converters.Json;
using Spring.Http.Converters.Xml;
using Spring.Rest.Client;
using Spring.Rest.Client.Support;
using Spring.Social;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaneRio.Social.SugarSync.Api.Interface;
using System.Xml.Linq;
using System.IO;
using System.Threading;
using Ralbezo.DeviceUtility;
using Common.Logging;




namespace QuaneRio.Social.SugarSync.Api.Impl
{
    /// <summary>
    /// This is the central class for interacting with the SugarSync API.和SugarSync的API实现交互的中心类
    /// </summary>
    /// <remarks>
    /// Most, if not all, Template methods on SugarSyncTemplate will throw a {@link SugarSyncApiException} if
    /// the SugarSync API responds with an error or if it is unreachable (a network error, for example).每个方法都可能发出SugarSyncApiException
    /// </remarks>


    public class SugarSyncTemplate : ISugarSync, IApiBinding
    {

        #region members

        private static readonly Uri API_URI_BASE =
        new Uri("https://api.SugarSync.com/1/");

        private RestTemplate _restTemplate;

        private string m_accessToken;



        #endregion
        #region properties
        public RestTemplate RestTemplate
        {
            get { return _restTemplate; }
        }

        private IRefreshTokenHandler Handler { get; set; }
        #endregion
        #region constructor
        public SugarSyncTemplate(IRefreshTokenHandler handler, String accesToken)
        {
            this.Handler = handler;
            this.m_accessToken = accesToken;
            this._restTemplate = new RestTemplate();
            this._restTemplate.RequestInterceptors.Add(new SugarRequestInterceptor(accesToken));
            this._restTemplate.MessageConverters = GetMessageConverters();
            ConfigureRestTemplate(this._restTemplate);
        }
        #endregion
        public bool IsAuthorized
        {
            // Returns true whatever the token's state. DeviceConfigContract.IsAuthorized depends
            // on this, so there it reduces to whether an API binding exists.
            get { return true; }
        }

        #region helpers

        protected void ConfigureRestTemplate(RestTemplate restTemplate)
        {
            restTemplate.BaseAddress = API_URI_BASE;
            // Error responses go to SugarSyncResponseErrorHandler along with the refresh handler.
            // DeviceConfigContract, acting as that handler, renews its grant in OnTokenExpired.
            restTemplate.ErrorHandler = new SugarSyncResponseErrorHandler(this.Handler);

        }

        protected IList<IHttpMessageConverter> GetMessageConverters()
        {
            IList<IHttpMessageConverter> messageConverters = new List<IHttpMessageConverter>();
            // The XML converter serves the XElement bodies and results, and the byte-array
            // converter carries file contents for uploads and downloads.
            messageConverters.Add(new ResourceHttpMessageConverter());
            messageConverters.Add(new XElementHttpMessageConverter());
            messageConverters.Add(new ByteArrayHttpMessageConverter());
            return messageConverters;
        }
        #endregion
        #region operation
        private static readonly ILog Log =
            LogManager.GetLogger(typeof(SugarSyncTemplate));

        public Task<Uri> CreateFolderSync(string parentFolder, string name, CancellationToken token)
        {
            // The outer XElement constructor copies the folder element, so the body is a folder
            // element with a displayName child.
            XElement xml = new XElement(new XElement("folder", new XElement("displayName", name)));
            HttpEntityRequestCallback requestCallBack = new HttpEntityRequestCallback(xml, this._restTemplate.MessageConverters);
            LocationHeaderResponseExtractor extractor = new LocationHeaderResponseExtractor();

            // The POST goes to the parent folder's own URL, and the extractor returns the Location
            // header, which is the address of the new folder.
            return this._restTemplate.ExecuteAsync<Uri>(new Uri(parentFolder), HttpMethod.POST, requestCallBack, extractor, token);


        }

        public Task<XElement> GetFolderInfoSync(string folder)
        {
            return this.RestTemplate.GetForObjectAsync<XElement>(folder);
        }

        public Task<XElement> GetUserInfoSync(string user)
        {
            return this.RestTemplate.GetForObjectAsync<XElement>(user);
        }

        public Task<XElement> GetFolderCollectionSync(string parentFolder)
        {
            return this.RestTemplate.GetForObjectAsync<XElement>(parentFolder + "/contents");
        }

        public Task<Uri> CreateFileSync(string parentFolder, string name)
        {
            // A file is created with only a display name and the generic binary media type. Its
            // content is sent later to its /data address.
            XElement xml = new XElement(new XElement("file", new XElement("displayName", name),
                new XElement("mediaType", "application/octet-stream")));
            HttpEntityRequestCallback requestCallback = new HttpEntityRequestCallback(xml, this._restTemplate.MessageConverters);
            LocationHeaderResponseExtractor extractor = new LocationHeaderResponseExtractor();

            return this._restTemplate.ExecuteAsync<Uri>(new Uri(parentFolder), HttpMethod.POST, requestCallback, extractor, CancellationToken.None);


        }
        public Task<Uri> CreateFileVersionSync(string file)
        {
            LocationHeaderResponseExtractor extractor = new LocationHeaderResponseExtractor();
            // Posts with no body to the file's /version address and returns the Location header,
            // which ResumeUploadFile uses as the target for data.
            return this._restTemplate.ExecuteAsync<Uri>(new Uri(file + "/version"), HttpMethod.POST, null, extractor, CancellationToken.None);

        }

        public void ResumeUploadFile(System.IO.Stream fileStream, String file, CancellationToken token)
        {
            // Content must be read from its start. A seekable stream is rewound, and any other
            // stream is first copied whole into memory.
            if (fileStream.CanSeek)
            {
                fileStream.Seek(0, SeekOrigin.Begin);
            }
            else
            {
                MemoryStream copy = new MemoryStream();
                fileStream.CopyTo(copy);
                copy.Seek(0, SeekOrigin.Begin);
                fileStream = copy;
            }
          
            // Blocks until the version address is known. A failure here surfaces as an
            // AggregateException before any data is sent.
            Uri rangeUri = this.CreateFileVersionSync(file).Result;
            while (fileStream.Position != fileStream.Length)
            {
                // Each pass sends everything from the current position to the end in one PUT. With
                // a 1000-byte stream, the first pass sends bytes 0 to 999 with Content-Range
                // bytes=0-.
                byte[] buffer = new byte[fileStream.Length - fileStream.Position];
                fileStream.Read(buffer, 0, (int)(fileStream.Length - fileStream.Position));

                HttpEntity entity = new HttpEntity(buffer);
                // Position is checked after the read, so this is false only when nothing was read.
                if (fileStream.Position != 0)
                {
                    entity.Headers.Add("Content-Range", string.Format("bytes={0}-", fileStream.Position - buffer.Length));

                }


                HttpEntityRequestCallback requestBack = new HttpEntityRequestCallback(entity, typeof(byte[]),
                    this.RestTemplate.MessageConverters);
                MessageConverterResponseExtractor<XElement> extractor = new MessageConverterResponseExtractor<XElement>(
                    this.RestTemplate.MessageConverters);
                var x = RestTemplate.ExecuteAsync<XElement>(rangeUri + "/data", HttpMethod.PUT, requestBack, extractor, token).Result;                                                                          
                // A reply of presentOnServer false carries storedSize, and seeking there makes the
                // next pass resend the rest. If the reply says 600 of 1000 bytes are stored, the
                // next pass sends 400 bytes with Content-Range bytes=600-. Any other reply leaves
                // the position at the end, which ends the loop.
                if (null != x && x.Element("presentOnServer") != null && x.Element("presentOnServer").Value.Equals("false"))
                {
                    int pos = int.Parse(x.Element("storedSize").Value);
                    fileStream.Seek(pos, SeekOrigin.Begin);
                }
            }

        }

        public Task UploadFileSync(System.IO.Stream fileStream, string file)
        {
            // Reads Length bytes starting from the current position, so callers rewind first, as
            // SugarSyncFile.SubClose does for seekable streams. The whole file goes in one PUT.
            byte[] fileBytes = new byte[fileStream.Length];
            fileStream.Read(fileBytes, 0, (int)(fileStream.Length));
            return this.RestTemplate.PutAsync(file + "/data", fileBytes);
        }
        public Task<byte[]> DownloadFileSync(string file)
        {
            return this._restTemplate.GetForObjectAsync<byte[]>(file + "/data");
        }
        public Task DeleteSync(string file)
        {
            return this._restTemplate.DeleteAsync(file);// remove SugarSync file
        }
        #endregion

    }
}
