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
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(Server.TrimEnd('/') + "/" + (path ?? string.Empty).Trim('/')));
            request.Method = method;
            if (!string.IsNullOrEmpty(User))
            {
                request.Credentials = new NetworkCredential(User, Pass);
                request.PreAuthenticate = true;
            }
            return request;
        }

        private static void Send(HttpWebRequest request, Stream content)
        {
            if (content == null)
            {
                request.ContentLength = 0;
            }
            else
            {
                using (Stream body = request.GetRequestStream())
                {
                    content.CopyTo(body);
                }
            }
            request.GetResponse().Close();
        }

        /// <summary>
        /// The multistatus element; each of its elements is one d:response. Depth 0 gives the path
        /// itself, depth 1 also its direct children.
        /// </summary>
        public Task<XElement> ListSync(string path, int depth)
        {
            return Task.Factory.StartNew(() =>
            {
                HttpWebRequest request = CreateRequest(path, "PROPFIND");
                request.Headers.Add("Depth", depth.ToString());
                request.ContentType = "text/xml; charset=utf-8";
                byte[] body = Encoding.UTF8.GetBytes(PropfindBody);
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    return XElement.Load(stream);
                }
            });
        }

        public Task CreateDirSync(string path)
        {
            return Task.Factory.StartNew(() => Send(CreateRequest(path, "MKCOL"), null));
        }

        public Task DeleteSync(string path)
        {
            return Task.Factory.StartNew(() => Send(CreateRequest(path, "DELETE"), null));
        }

        /// <summary>
        /// Copies the file into the given stream.
        /// </summary>
        public Task DownloadSync(string path, Stream target)
        {
            return Task.Factory.StartNew(() =>
            {
                using (WebResponse response = CreateRequest(path, "GET").GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    stream.CopyTo(target);
                }
            });
        }

        public Task UploadSync(string path, Stream content)
        {
            return Task.Factory.StartNew(() =>
            {
                HttpWebRequest request = CreateRequest(path, "PUT");
                request.ContentLength = content.Length - content.Position;
                Send(request, content);
            });
        }
    }
}
