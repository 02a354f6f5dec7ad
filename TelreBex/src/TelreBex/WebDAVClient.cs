using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace TelreBex
{
    /// <summary>
    /// WebDAV requests to Server as User: listing (PROPFIND), folder creation (MKCOL), delete,
    /// download (GET) and upload (PUT). Paths are relative to Server and joined with '/'.
    /// </summary>
    public class WebDAVClient
    {
        public string Server { get; set; }
        public string User { get; set; }
        public string Pass { get; set; }

        private const string PropfindBody =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><d:propfind xmlns:d=\"DAV:\"><d:allprop/></d:propfind>";

        private HttpWebRequest CreateRequest(string path, string method)
        {
            return CreateRequest(new Uri(Server.TrimEnd('/') + "/" + (path ?? string.Empty).Trim('/')), method);
        }

        private HttpWebRequest CreateRequest(Uri uri, string method)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.AllowAutoRedirect = false;
            if (!string.IsNullOrEmpty(User))
            {
                request.Credentials = new NetworkCredential(User, Pass);
                request.PreAuthenticate = true;
            }
            return request;
        }

        /// <summary>
        /// The response to the request once write has sent it. A standard server sends a folder's
        /// path without its closing '/' on to the path with it; the request is made again there
        /// with the credentials, which a followed redirect would drop.
        /// </summary>
        private WebResponse Respond(HttpWebRequest request, Action<HttpWebRequest> write)
        {
            write(request);
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            string location = response.Headers["Location"];
            if ((int)response.StatusCode / 100 != 3 || location == null)
            {
                return response;
            }
            response.Close();
            return Respond(CreateRequest(new Uri(request.RequestUri, location), request.Method), write);
        }

        private void Send(string path, string method, Stream content)
        {
            Respond(CreateRequest(path, method), request =>
            {
                if (content == null)
                {
                    request.ContentLength = 0;
                    return;
                }
                request.ContentLength = content.Length - content.Position;
                using (Stream body = request.GetRequestStream())
                {
                    content.CopyTo(body);
                }
            }).Close();
        }

        /// <summary>
        /// The multistatus element; each of its elements is one d:response. Depth 0 gives the path
        /// itself, depth 1 also its direct children.
        /// </summary>
        public Task<XElement> ListSync(string path, int depth)
        {
            return Task.Factory.StartNew(() =>
            {
                byte[] body = Encoding.UTF8.GetBytes(PropfindBody);
                using (WebResponse response = Respond(CreateRequest(path, "PROPFIND"), request =>
                {
                    request.Headers.Add("Depth", depth.ToString());
                    request.ContentType = "text/xml; charset=utf-8";
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }))
                using (Stream stream = response.GetResponseStream())
                {
                    return XElement.Load(stream);
                }
            });
        }

        public Task CreateDirSync(string path)
        {
            return Task.Factory.StartNew(() => Send(path, "MKCOL", null));
        }

        public Task DeleteSync(string path)
        {
            return Task.Factory.StartNew(() => Send(path, "DELETE", null));
        }

        /// <summary>
        /// Copies the file into the given stream.
        /// </summary>
        public Task DownloadSync(string path, Stream target)
        {
            return Task.Factory.StartNew(() =>
            {
                using (WebResponse response = Respond(CreateRequest(path, "GET"), request => { }))
                using (Stream stream = response.GetResponseStream())
                {
                    stream.CopyTo(target);
                }
            });
        }

        public Task UploadSync(string path, Stream content)
        {
            return Task.Factory.StartNew(() => Send(path, "PUT", content));
        }
    }
}
