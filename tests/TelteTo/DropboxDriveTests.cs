using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Tests.DeviceUtility;
using TelteTo;
using Xunit;
using ZalvaVia.Device;
using ZalvaVia.File;

namespace Tests.TelteToDriver
{
    public class DropboxDriveTests : IDisposable
    {
        // Dropbox's API and content hosts on 127.0.0.1; the folder "sync" holds a.txt. The user
        // token "usertok" is the one the service knows.
        readonly LocalServer m_server;
        /// <summary>
        /// Keys carry a leading '/' and the root folder, like "/sync/a.txt".
        /// </summary>
        readonly Dictionary<string, string> m_files = new Dictionary<string, string> { { "/sync/a.txt", "hello" } };
        readonly string m_dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        IStorageDevice m_dev;

        public DropboxDriveTests()
        {
            m_server = new LocalServer(Serve);
            // This is set per test, before the device is made, and both hosts point at the same
            // server.
            Environment.SetEnvironmentVariable("CLOUD_HOST_API_DROPBOX_COM", m_server.Url.TrimEnd('/'));
            Environment.SetEnvironmentVariable("CLOUD_HOST_API_CONTENT_DROPBOX_COM", m_server.Url.TrimEnd('/'));
        }

        public void Dispose()
        {
            // The device is disposed while the server is still up.
            if (m_dev != null)
                m_dev.Dispose();
            m_server.Dispose();
            Directory.Delete(m_dir, true);
        }

        string Metadata(string path)
        {
            // bytes is the string length, 5 for "hello". This throws for an unknown path, so
            // callers check first.
            return "{\"path\":\"" + path + "\",\"is_dir\":false,\"bytes\":" + m_files[path].Length + ",\"rev\":\"1\"}";
        }

        void Serve(HttpListenerContext ctx, byte[] body)
        {
            // every request is signed with the application key and the user's token
            string auth = ctx.Request.Headers["Authorization"] ?? "";
            // The signature has to be present, but its value is never checked.
            if (!auth.Contains("oauth_consumer_key=\"appkey\"") || !auth.Contains("oauth_token=\"usertok\"") || !auth.Contains("oauth_signature="))
            {
                ctx.Response.StatusCode = 401;
                return;
            }
            string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath);
            if (path == "/1/account/info") { LocalServer.Reply(ctx, "{\"display_name\":\"me\",\"email\":\"me@example.com\"}"); return; }
            if (path == "/1/delta")
            {
                // The delta always holds a.txt alone. With has_more false, one call reads the
                // whole delta.
                LocalServer.Reply(ctx, "{\"entries\":[[\"/sync/a.txt\"," + Metadata("/sync/a.txt") + "]],\"reset\":false,\"cursor\":\"c1\",\"has_more\":false}");
                return;
            }
            if (path == "/1/fileops/move")
            {
                // Trimming and adding one '/' makes "sync/a.txt" and "/sync/a.txt" the same key. A
                // doubled '/' inside the path is not folded.
                string from = "/" + ctx.Request.QueryString["from_path"].Trim('/'), to = "/" + ctx.Request.QueryString["to_path"].Trim('/');
                if (!m_files.ContainsKey(from)) { ctx.Response.StatusCode = 404; LocalServer.Reply(ctx, "{\"error\":\"not found\"}"); return; }
                m_files[to] = m_files[from];
                m_files.Remove(from);
                LocalServer.Reply(ctx, Metadata(to));
                return;
            }
            // "/dropbox/" is 9 characters, so IndexOf + 8 keeps its final '/'. For example,
            // "/1/files/dropbox/sync/a.txt" gives "/sync/a.txt".
            string file = path.Substring(path.IndexOf("/dropbox/") + 8);
            // Uploads are handled before the existence check, so new files can be written.
            if (path.StartsWith("/1/files_put/dropbox/"))
            {
                m_files[file] = Encoding.UTF8.GetString(body);
                LocalServer.Reply(ctx, Metadata(file));
                return;
            }
            if (!m_files.ContainsKey(file)) { ctx.Response.StatusCode = 404; LocalServer.Reply(ctx, "{\"error\":\"not found\"}"); return; }
            if (path.StartsWith("/1/files/dropbox/"))
            {
                // The file's metadata travels in this header alongside its content.
                ctx.Response.AddHeader("x-dropbox-metadata", Metadata(file));
                LocalServer.Reply(ctx, m_files[file], "application/octet-stream");
                return;
            }
            if (path.StartsWith("/1/metadata/dropbox/")) { LocalServer.Reply(ctx, Metadata(file)); return; }
            ctx.Response.StatusCode = 404;
        }

        IStorageDevice Device(string userToken, string root = "sync")
        {
            // Serve checks only the two TokenValues, "appkey" and the user token. The secrets are
            // never checked.
            var app = new DropboxAuthorizeTokenFile(Path.Combine(m_dir, "app.token"));
            app.TokenValue = "appkey";
            app.TokenSecret = "appsecret";
            app.WriteTokenFile();
            var user = new DropboxAuthorizeTokenFile(Path.Combine(m_dir, "user.token"));
            user.TokenValue = userToken;
            user.TokenSecret = "usersecret";
            user.WriteTokenFile();
            // The device is kept so that Dispose can dispose it.
            return m_dev = new Section("Dropbox", "ID", "Dropbox", "Path", root, "ReverseSync", "True",
                "AuthorizeTokenHost", Path.Combine(m_dir, "app.token"), "AuthorizeTokenClient", Path.Combine(m_dir, "user.token"))
                .CreateDevice(typeof(DropboxDrive));
        }

        [Fact]
        public void ConnectReadsTheDeltaThenFilesDownloadAndUpload()
        {
            IStorageDevice dev = Device("usertok");
            Assert.True(dev.Connect());
            Assert.True(dev.HasFile("a.txt"));
            var events = new List<FileSystemEventArg>();
            dev.FileEventHandler = (s, e) => events.Add(e);
            dev.Pulse();
            Assert.Contains(events, e => e.EventType == FileSystemEventType.Create && e.File.RelativePathWithName == "a.txt");

            IFile a = dev.GetFile("a.txt");
            Assert.Equal(5, a.Size);
            Assert.Equal("hello", new StreamReader(a.OpenForRead()).ReadToEnd());
            a.Close();

            IFile b = dev.CreateFile("b.txt");
            b.OpenForWrite().Write(Encoding.UTF8.GetBytes("new"), 0, 3);
            b.Close();
            Assert.Equal("new", m_files["/sync/b.txt"]);
            Assert.True(b.Exists);
        }

        [Fact]
        public void AMoveAndARootPathWithALeadingSlashStayUnderTheRoot()
        {
            IStorageDevice dev = Device("usertok", "/sync");
            Assert.True(dev.Connect());
            Assert.True(dev.HasFile("a.txt"));
            // With root "/sync", the moved file has to land at the key "/sync/c.txt".
            Assert.NotNull(dev.MoveFile("a.txt", "c.txt"));
            Assert.Equal("hello", m_files["/sync/c.txt"]);
            Assert.True(dev.HasFile("c.txt"));
        }

        [Fact]
        public void RefusedUserTokenLeavesTheDeviceDisconnected()
        {
            IStorageDevice dev = Device("revoked");
            Assert.False(dev.Connect());
            Assert.False(dev.IsConnected);
            // Connect reaches account/info, and the refused token gets 401 there.
            Assert.True(m_server.Saw("GET /1/account/info"));
        }
    }
}
