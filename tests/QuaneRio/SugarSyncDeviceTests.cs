using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Ralbezo.DeviceUtility;
using Tests.DeviceUtility;
using Xunit;
using ZalvaVia.Device;
using ZalvaVia.File;

namespace Tests.QuaneRioDriver
{
    public class SugarSyncDeviceTests : IDisposable
    {
        // The service on 127.0.0.1 for the whole class (the template reads its base address once),
        // naming each resource by its https URL as the service does: the user's magic briefcase
        // holds the folder "sync" (s1) with a.txt (f1).
        const string Service = "https://api.sugarsync.com/";
        static readonly LocalServer Server = new LocalServer(Serve);
        static readonly Dictionary<string, string[]> Files = new Dictionary<string, string[]>(); // id: name, content
        readonly string m_dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        static SugarSyncDeviceTests()
        {
            Environment.SetEnvironmentVariable("CLOUD_HOST_API_SUGARSYNC_COM", Server.Url.TrimEnd('/'));
        }

        public SugarSyncDeviceTests()
        {
            Files.Clear();
            Files["f1"] = new[] { "a.txt", "hello" };
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        static void Xml(HttpListenerContext ctx, XElement xml)
        {
            LocalServer.Reply(ctx, xml.ToString(), "application/xml; charset=utf-8");
        }

        static void Serve(HttpListenerContext ctx, byte[] body)
        {
            string url = Service, path = ctx.Request.Url.AbsolutePath, text = Encoding.UTF8.GetString(body);
            if (path == "/authorization")
            {
                if (!text.Contains(url + "app-authorization/good")) { ctx.Response.StatusCode = 401; return; }
                ctx.Response.StatusCode = 201;
                ctx.Response.AddHeader("Location", url + "authorization/tok");
                Xml(ctx, new XElement("authorization", new XElement("expiration", DateTime.Now.AddHours(1).ToString("s")), new XElement("user", url + "user/1")));
                return;
            }
            if (!(ctx.Request.Headers["Authorization"] ?? "").StartsWith(url + "authorization/tok")) { ctx.Response.StatusCode = 401; return; }
            string id = path.Split('/').Length > 2 ? path.Split('/')[2] : "";
            switch (ctx.Request.HttpMethod + " " + path)
            {
                case "GET /user/1": Xml(ctx, new XElement("user", new XElement("username", "me"), new XElement("magicBriefcase", url + "folder/mb"))); return;
                case "GET /folder/mb": Xml(ctx, new XElement("folder", new XElement("displayName", "Magic Briefcase"), new XElement("contents", url + "folder/mb/contents"))); return;
                case "GET /folder/mb/contents": Xml(ctx, new XElement("collectionContents", new XElement("collection", new XElement("displayName", "sync"), new XElement("ref", url + "folder/s1")))); return;
                case "GET /folder/s1": Xml(ctx, new XElement("folder", new XElement("displayName", "sync"), new XElement("contents", url + "folder/s1/contents"))); return;
                case "GET /folder/s1/contents": Xml(ctx, new XElement("collectionContents", Files.Keys.Select(f => new XElement("file", new XElement("ref", url + "file/" + f))))); return;
                case "POST /folder/s1":
                    Files["f2"] = new[] { XElement.Parse(text).Element("displayName").Value, null };
                    ctx.Response.StatusCode = 201;
                    ctx.Response.AddHeader("Location", url + "file/f2");
                    return;
            }
            if (path == "/file/" + id && Files.ContainsKey(id))
            {
                string[] f = Files[id];
                Xml(ctx, new XElement("file", new XElement("displayName", f[0]), new XElement("size", (f[1] ?? "").Length), new XElement("presentOnServer", f[1] != null ? "true" : "false")));
                return;
            }
            if (path == "/file/" + id + "/data" && Files.ContainsKey(id))
            {
                if (ctx.Request.HttpMethod == "PUT") { Files[id][1] = text; return; }
                LocalServer.Reply(ctx, Files[id][1], "application/octet-stream");
                return;
            }
            ctx.Response.StatusCode = 404;
        }

        IStorageDevice Device(string refreshToken)
        {
            var token = new AuthorizeTokenFile(Path.Combine(m_dir, "host.token"));
            token.TokenValue = "old";
            token.TokenSecret = Service + "app-authorization/" + refreshToken;
            token.WriteTokenFile();
            return new Section("SugarSync", "ID", "SugarSync", "Path", "sync", "ReverseSync", "True",
                "AuthorizeTokenHost", Path.Combine(m_dir, "host.token"), "AuthorizeTokenClient", Path.Combine(m_dir, "client.token"))
                .CreateDevice(typeof(QuaneRio.SugarSyncDevice));
        }

        [Fact]
        public void ConnectOpensTheDeviceFolderThenFilesDownloadAndUpload()
        {
            IStorageDevice dev = Device("good");
            Assert.True(dev.Connect());
            Assert.True(dev.HasFile("a.txt"));

            IFile a = dev.GetFile("a.txt");
            Assert.Equal(5, a.Size);
            Assert.Equal("hello", new StreamReader(a.OpenForRead()).ReadToEnd());
            a.Close();

            IFile b = dev.CreateFile("b.txt");
            b.OpenForWrite().Write(Encoding.UTF8.GetBytes("new"), 0, 3);
            b.Close();
            Assert.Equal(new[] { "b.txt", "new" }, Files["f2"]);
            Assert.True(b.Exists);
        }

        [Fact]
        public void WritingAnExistingFileUploadsTheNewContentAndReadingUploadsNothing()
        {
            IStorageDevice dev = Device("good");
            Assert.True(dev.Connect());

            IFile a = dev.GetFile("a.txt");
            Assert.Equal("hello", new StreamReader(a.OpenForRead()).ReadToEnd());
            Files["f1"][1] = "other";
            a.Close();
            Assert.Equal("other", Files["f1"][1]);

            a.OpenForWrite().Write(Encoding.UTF8.GetBytes("new"), 0, 3);
            a.Close();
            Assert.Equal("new", Files["f1"][1]);
        }

        [Fact]
        public void RefusedRefreshTokenLeavesTheDeviceDisconnected()
        {
            IStorageDevice dev = Device("stale");
            Assert.False(dev.Connect());
            Assert.False(dev.IsConnected);
            Assert.True(Server.Saw("POST /authorization"));
        }
    }
}
