using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Ralbezo.DeviceUtility;
using Tests.DeviceUtility;
using Xunit;
using ZalvaVia.Device;
using ZalvaVia.File;

namespace Tests.MiriNiaDriver
{
    public class GoogleDriveDeviceTests : IDisposable
    {
        // The drive API, its upload end point and the OAuth2 token end point, on 127.0.0.1 for the
        // whole class: the template reads its base address once.
        static readonly LocalServer Server = new LocalServer(Serve);
        static string UploadedJson, UploadedData;
        readonly string m_dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        static GoogleDriveDeviceTests()
        {
            Environment.SetEnvironmentVariable("CLOUD_HOST_WWW_GOOGLEAPIS_COM", Server.Url.TrimEnd('/'));
            Environment.SetEnvironmentVariable("CLOUD_HOST_ACCOUNTS_GOOGLE_COM", Server.Url.TrimEnd('/'));
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        static void Serve(HttpListenerContext ctx, byte[] body)
        {
            string path = ctx.Request.Url.AbsolutePath;
            string text = Encoding.UTF8.GetString(body);
            if (path == "/o/oauth2/token")
            {
                if (!text.Contains("refresh_token=good&")) { ctx.Response.StatusCode = 400; LocalServer.Reply(ctx, "{\"error\":\"invalid_grant\"}"); return; }
                LocalServer.Reply(ctx, "{\"access_token\":\"tok\",\"expires_in\":3600}");
                return;
            }
            if (ctx.Request.Headers["Authorization"] != "Bearer tok") { ctx.Response.StatusCode = 401; return; }
            string q = ctx.Request.QueryString["q"];
            switch (path)
            {
                case "/drive/v2/about": LocalServer.Reply(ctx, "{\"name\":\"me\"}"); return;
                case "/drive/v2/files":
                    LocalServer.Reply(ctx, q == "'root' in parents and trashed = false"
                        ? "{\"items\":[{\"id\":\"s1\",\"title\":\"sync\",\"mimeType\":\"application/vnd.google-apps.folder\"}]}"
                        : q == "'s1' in parents and trashed = false"
                        ? "{\"items\":[{\"id\":\"f1\",\"title\":\"a.txt\",\"mimeType\":\"text/plain\",\"fileSize\":\"5\",\"parents\":[{\"id\":\"s1\"}],\"downloadUrl\":\"" + Server.Url + "dl/f1\"}]}"
                        : "{\"items\":[]}");
                    return;
                case "/dl/f1":
                    // the file comes in the ranges asked for
                    string range = ctx.Request.Headers["Range"];
                    int from = int.Parse(range.Substring(6).Split('-')[0]), to = int.Parse(range.Split('-')[1]);
                    ctx.Response.StatusCode = 206;
                    LocalServer.Reply(ctx, "hello".Substring(from, to - from + 1), "application/octet-stream");
                    return;
                case "/upload/drive/v2/files":
                    UploadedJson = text;
                    ctx.Response.AddHeader("Location", Server.Url + "upload/session1");
                    return;
                case "/upload/session1":
                    UploadedData = text;
                    LocalServer.Reply(ctx, "{\"id\":\"f2\",\"title\":\"b.txt\",\"fileSize\":\"3\"}");
                    return;
            }
            ctx.Response.StatusCode = 404;
        }

        IStorageDevice Device(string refreshToken)
        {
            var token = new AuthorizeTokenFile(Path.Combine(m_dir, "host.token"));
            token.TokenValue = "old";
            token.TokenSecret = refreshToken;
            token.WriteTokenFile();
            return new Section("GoogleDrive", "ID", "GoogleDrive", "Path", "sync", "ReverseSync", "True",
                "AuthorizeTokenHost", Path.Combine(m_dir, "host.token"), "AuthorizeTokenClient", Path.Combine(m_dir, "client.token"))
                .CreateDevice(typeof(MiriNia.GoogleDriveDevice));
        }

        [Fact]
        public void ConnectFindsTheDeviceFolderThenFilesDownloadInRangesAndUploadResumably()
        {
            IStorageDevice dev = Device("good");
            Assert.True(dev.Connect());
            Assert.True(dev.HasFile("a.txt"));
            Assert.Equal("good", new AuthorizeTokenFile(Path.Combine(m_dir, "host.token")).TokenSecret);

            IFile a = dev.GetFile("a.txt");
            Assert.Equal("hello", new StreamReader(a.OpenForRead()).ReadToEnd());
            a.Close();

            IFile b = dev.CreateFile("b.txt");
            b.OpenForWrite().Write(Encoding.UTF8.GetBytes("new"), 0, 3);
            b.Close();
            Assert.Contains("\"title\":\"b.txt\"", UploadedJson);
            Assert.Contains("\"parents\":[{\"id\":\"s1\"}]", UploadedJson);
            Assert.Equal("new", UploadedData);
            Assert.True(b.Exists);
        }

        [Fact]
        public void RefusedRefreshTokenLeavesTheDeviceDisconnected()
        {
            IStorageDevice dev = Device("stale");
            Assert.False(dev.Connect());
            Assert.False(dev.IsConnected);
            Assert.True(Server.Saw("POST /o/oauth2/token"));
        }
    }
}
