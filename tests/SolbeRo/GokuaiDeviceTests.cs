/*
 * Runs the Gokuai storage device against an HTTP server on 127.0.0.1. Each test writes a host
 * token file, builds the device from a Section and calls it, while Serve answers the token,
 * listing, info, download, upload and compare requests. Files, Uploaded and CompareList are
 * static, so Serve and the tests share them; the constructor resets them for each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Ralbezo.DeviceUtility;
using Tests.DeviceUtility;
using Xunit;
using ZalvaVia.Device;
using ZalvaVia.File;

namespace Tests.SolbeRoDriver
{
    public class GokuaiDeviceTests : IDisposable
    {
        // The service and its OAuth2 token end point, on 127.0.0.1 for the whole class: the
        // template reads its base address once.
        static readonly LocalServer Server = new LocalServer(Serve);
        static readonly Dictionary<string, string> Files = new Dictionary<string, string>();
        static string Uploaded;
        static string CompareList;
        readonly string m_dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        static GokuaiDeviceTests()
        {
            // Set once in the static constructor, before any device is built, with the Url's
            // trailing slash dropped.
            Environment.SetEnvironmentVariable("CLOUD_HOST_A_GOUKUAI_CN", Server.Url.TrimEnd('/'));
        }

        public GokuaiDeviceTests()
        {
            // xUnit builds a new instance for each test, so every test starts with only a.txt
            // ("hello", 5 characters) and an empty compare list.
            Files.Clear();
            Files["a.txt"] = "hello";
            CompareList = "";
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        static void Serve(HttpListenerContext ctx, byte[] body)
        {
            var q = ctx.Request.QueryString;
            string path = ctx.Request.Url.AbsolutePath;
            if (path == "/oauth2/token")
            {
                // The refresh token comes in the form body and must be followed by another field;
                // any other token gets a 401 with an error body.
                if (!Encoding.UTF8.GetString(body).Contains("refresh_token=good&"))
                {
                    ctx.Response.StatusCode = 401;
                    LocalServer.Reply(ctx, "{\"error_code\":40101,\"error_msg\":\"token invalid\"}");
                    return;
                }
                LocalServer.Reply(ctx, "{\"access_token\":\"tok\",\"refresh_token\":\"good\",\"expires_in\":3600}");
                return;
            }
            // Downloads are answered before the signature check, as the uri that file/info hands
            // out carries no token or sign.
            if (path == "/dl/a.txt") { LocalServer.Reply(ctx, Files["a.txt"], "application/octet-stream"); return; }
            // every API call carries the access token and the HMAC-SHA1 of its values in key order
            string values = string.Join("\n", q.AllKeys.Where(k => k != "sign").OrderBy(k => k, StringComparer.Ordinal).Select(k => q[k]));
            string sign = Convert.ToBase64String(new HMACSHA1(Encoding.UTF8.GetBytes("YOUR_CLIENT_SECRET")).ComputeHash(Encoding.UTF8.GetBytes(values)));
            if (q["token"] != "tok" || q["sign"] != sign) { ctx.Response.StatusCode = 401; return; }
            switch (path)
            {
                case "/1/account/info": LocalServer.Reply(ctx, "{\"member_name\":\"me\"}"); return;
                case "/1/file/ls":
                    // Only the first page of the root (start=0, empty fullpath) lists Files; a
                    // later page or any other folder gets an empty list.
                    LocalServer.Reply(ctx, "{\"list\":[" + (q["start"] == "0" && q["fullpath"] == "" ? string.Join(",", Files.Keys.Select(f => "{\"fullpath\":\"" + f + "\"}")) : "") + "]}");
                    return;
                case "/1/file/info":
                    string name = q["fullpath"];
                    if (!Files.ContainsKey(name)) { ctx.Response.StatusCode = 404; LocalServer.Reply(ctx, "{\"error_code\":40402,\"error_msg\":\"no file\"}"); return; }
                    // filesize is the string length, 5 for "hello", and uri points back at the /dl
                    // route.
                    LocalServer.Reply(ctx, "{\"dir\":0,\"filename\":\"" + name + "\",\"filesize\":" + Files[name].Length + ",\"hash\":\"h\",\"last_dateline\":1400000000,\"uri\":\"" + Server.Url + "dl/" + name + "\"}");
                    return;
                case "/1/file/upload_server": LocalServer.Reply(ctx, "{\"server\":\"" + Server.Url.TrimEnd('/') + "\"}"); return;
                case "/1/file/upload":
                    Uploaded = Encoding.UTF8.GetString(body);
                    // Recording the name lets a later file/info find it, which b.Exists depends
                    // on.
                    Files[q["fullpath"]] = "new";
                    LocalServer.Reply(ctx, "{\"fullpath\":\"" + q["fullpath"] + "\"}");
                    return;
                case "/1/file/compare": LocalServer.Reply(ctx, "{\"version\":1,\"dateline\":\"0\",\"list\":[" + CompareList + "]}"); return;
            }
            ctx.Response.StatusCode = 404;
        }

        IStorageDevice Device(string refreshToken)
        {
            // Both parts are written, as a token missing either part reads as none; TokenSecret
            // holds the refresh token that Serve checks.
            var token = new AuthorizeTokenFile(Path.Combine(m_dir, "host.token"));
            token.TokenValue = "old";
            token.TokenSecret = refreshToken;
            token.WriteTokenFile();
            // The empty Path pairs with the ls handler, which lists Files only for an empty
            // fullpath.
            return new Section("Gokuai", "ID", "Gokuai", "Path", "", "ReverseSync", "True",
                "AuthorizeTokenHost", Path.Combine(m_dir, "host.token"), "AuthorizeTokenClient", Path.Combine(m_dir, "client.token"))
                .CreateDevice(typeof(SolbeRo.GokuaiDevice));
        }

        [Fact]
        public void ConnectRefreshesTheTokenListsTheLibraryThenFilesDownloadAndUpload()
        {
            IStorageDevice dev = Device("good");
            Assert.True(dev.Connect());
            Assert.True(dev.IsConnected);
            // The server answers with refresh_token good, and after Connect the host token file
            // holds that value.
            Assert.Equal("good", new AuthorizeTokenFile(Path.Combine(m_dir, "host.token")).TokenSecret);
            Assert.True(dev.HasFile("a.txt"));

            IFile a = dev.GetFile("a.txt");
            Assert.Equal(5, a.Size);
            Assert.Equal("hello", new StreamReader(a.OpenForRead()).ReadToEnd()); // the file closes its stream
            a.Close();

            IFile b = dev.CreateFile("b.txt");
            b.OpenForWrite().Write(Encoding.UTF8.GetBytes("new"), 0, 3);
            b.Close();
            // The upload body is multipart: a part header with filename, a blank line, then the
            // three bytes and a CRLF.
            Assert.Contains("filename=\"", Uploaded);
            Assert.Contains("\r\n\r\nnew\r\n", Uploaded);
            Assert.True(b.Exists);
        }

        [Fact]
        public void RefusedRefreshTokenLeavesTheDeviceDisconnected()
        {
            IStorageDevice dev = Device("stale");
            Assert.False(dev.Connect());
            Assert.False(dev.IsConnected);
            Assert.True(Server.Saw("POST /oauth2/token"));
        }

        [Fact]
        public void ChangeThatFailsIsAskedForAgainOnTheNextPulse()
        {
            var dev = (SolbeRo.GokuaiDevice)Device("good");
            Assert.True(dev.Connect());
            // cmd 1 names gone.txt, for which file/info answers 404, so handling this change fails
            // on each scan.
            CompareList = "{\"cmd\":1,\"fullpath\":\"gone.txt\",\"dir\":0,\"last_dateline\":1}";
            dev.ScanGokuai();
            dev.ScanGokuai();
            // both ask from version 0: the failed list is not skipped
            lock (Server.Requests) Assert.Equal(2, Server.Requests.Count(r => r.StartsWith("GET /1/file/compare?") && r.EndsWith("&version=0")));
        }
    }
}
