using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Ralbezo.DeviceUtility;
using Tests.DeviceUtility;
using Xunit;
using Tests.ZalvaViaEngine;
using CyneTia;
using ZalvaVia;
using ZalvaVia.File;

namespace Tests.TelreBexDriver
{
    public class WebDAVDeviceTests : IDisposable
    {
        // A WebDAV folder tree under /dav, reached as me:secret with Basic authentication; as a
        // standard server it dates each file, refuses a file or folder whose parent is missing and
        // sends a folder's path without its closing '/' on to the path with it.
        readonly Dictionary<string, byte[]> m_files = new Dictionary<string, byte[]> { { "/dav/sync/a.txt", Encoding.UTF8.GetBytes("hello") } };
        /// <summary>
        /// Dates are kept apart from files so that a folder can carry a date too.
        /// </summary>
        readonly Dictionary<string, DateTime> m_dates = new Dictionary<string, DateTime> { { "/dav/sync/a.txt", new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc) } };
        readonly HashSet<string> m_dirs = new HashSet<string> { "/dav", "/dav/sync" };
        readonly LocalServer m_server;
        readonly string m_token = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "WebDAV.enc");

        public WebDAVDeviceTests()
        {
            m_server = new LocalServer(Serve);
        }

        public void Dispose()
        {
            SyncManager.ReleaseSyncManager();
            m_server.Dispose();
            Directory.Delete(Path.GetDirectoryName(m_token), true);
        }

        void Serve(HttpListenerContext ctx, byte[] body)
        {
            string auth = ctx.Request.Headers["Authorization"];
            // The WWW-Authenticate challenge lets a client that sends credentials only when asked
            // retry with them.
            if (auth != "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("me:secret")))
            {
                ctx.Response.StatusCode = 401;
                ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"dav\"");
                return;
            }
            // The path is unescaped and its trailing '/' trimmed, so "/dav/sync/" and "/dav/sync"
            // are one key.
            string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimEnd('/');
            if (m_dirs.Contains(path) && !ctx.Request.Url.AbsolutePath.EndsWith("/"))
            {
                ctx.Response.StatusCode = 301;
                ctx.Response.RedirectLocation = path + "/";
                return;
            }
            switch (ctx.Request.HttpMethod)
            {
                case "PROPFIND":
                    if (!m_dirs.Contains(path) && !m_files.ContainsKey(path)) { ctx.Response.StatusCode = 404; return; }
                    // With Depth 1, only direct children are added. For "/dav/sync" (length 9),
                    // "/dav/sync/a.txt" has its last '/' at 9 and is kept, while
                    // "/dav/sync/sub/x.txt" has it at 13 and is left out. Any other Depth returns
                    // the item alone.
                    var items = new[] { path }.Concat(ctx.Request.Headers["Depth"] == "1"
                        ? m_dirs.Concat(m_files.Keys).Where(p => p.StartsWith(path + "/") && p.LastIndexOf('/') == path.Length) : new string[0]);
                    var xml = new StringBuilder("<d:multistatus xmlns:d=\"DAV:\">");
                    // The "r" format gives an RFC 1123 date, which has no fraction of a second.
                    foreach (string p in items)
                        xml.Append("<d:response><d:href>" + p + "</d:href><d:propstat><d:prop><d:resourcetype>" + (m_dirs.Contains(p) ? "<d:collection/>" : "")
                            + "</d:resourcetype>" + (m_files.ContainsKey(p) ? "<d:getcontentlength>" + m_files[p].Length + "</d:getcontentlength>" : "")
                            + (m_dates.ContainsKey(p) ? "<d:getlastmodified>" + m_dates[p].ToString("r") + "</d:getlastmodified>" : "")
                            + "</d:prop></d:propstat></d:response>");
                    ctx.Response.StatusCode = 207;
                    LocalServer.Reply(ctx, xml.Append("</d:multistatus>").ToString(), "text/xml");
                    return;
                // A missing file throws here, and LocalServer answers that with 500.
                case "GET": ctx.Response.OutputStream.Write(m_files[path], 0, m_files[path].Length); return;
            }
            // PUT, MKCOL and DELETE need the parent folder to exist, or they get 409.
            if (!m_dirs.Contains(path.Substring(0, path.LastIndexOf('/')))) { ctx.Response.StatusCode = 409; return; }
            switch (ctx.Request.HttpMethod)
            {
                case "PUT":
                    m_files[path] = body;
                    // The time is cut to whole seconds, because the listed date carries no
                    // fraction. That way the date a client reads back equals the stored one, which
                    // the sync test compares exactly.
                    m_dates[path] = new DateTime(DateTime.UtcNow.Ticks / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
                    ctx.Response.StatusCode = 201;
                    return;
                // Making a folder that already exists gives 405.
                case "MKCOL": ctx.Response.StatusCode = m_dirs.Add(path) ? 201 : 405; return;
                // Deleting a missing file still answers 204. Folders are never removed.
                case "DELETE": m_files.Remove(path); ctx.Response.StatusCode = 204; return;
            }
        }

        ZalvaVia.Device.IStorageDevice Device(string password)
        {
            var token = new AuthorizeTokenFile(m_token);
            // The value's lines name the fields, and the secret's lines hold the values in the
            // same order: server address, user, password.
            token.TokenValue = "Server\nUser\nPassword";
            token.TokenSecret = m_server.Url + "dav\nme\n" + password;
            token.WriteTokenFile();
            // Path "sync" under the server address "/dav" maps to /dav/sync.
            return new Section("WebDAV", "ID", "WebDAV", "Path", "sync", "ReverseSync", "True", "SyncDelete", "True", "AuthorizeFile", m_token)
                .CreateDevice(typeof(TelreBex.WebDAVDevice));
        }

        [Fact]
        public void ConnectMirrorsTheFolderThenFilesDownloadAndUpload()
        {
            var dev = Device("secret");
            Assert.True(dev.Connect());
            Assert.True(dev.HasFile("a.txt"));
            var events = new List<FileSystemEventArg>();
            dev.FileEventHandler = (s, e) => events.Add(e);
            dev.Pulse();
            Assert.Contains(events, e => e.EventType == FileSystemEventType.Create && e.File.RelativePathWithName == "a.txt");

            IFile a = dev.GetFile("a.txt");
            using (var reader = new StreamReader(a.OpenForRead())) Assert.Equal("hello", reader.ReadToEnd());
            a.Close();

            IFile b = dev.CreateFile("b.txt");
            var w = b.OpenForWrite();
            w.Write(Encoding.UTF8.GetBytes("new"), 0, 3);
            b.Close();
            Assert.Equal("new", Encoding.UTF8.GetString(m_files["/dav/sync/b.txt"]));
            Assert.True(b.Exists);

            dev.DeleteFile("a.txt");
            Assert.False(m_files.ContainsKey("/dav/sync/a.txt"));
            Assert.False(dev.HasFile("a.txt"));
        }

        [Fact]
        public void SyncedWithAFolderSubfolderFilesGoUpAndServerChangesComeDownWithTheServerDate()
        {
            string dir = Path.Combine(Path.GetDirectoryName(m_token), "local");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "plan.dwg"), "drawing");
            var local = new FolderDevice("local", dir);
            var dav = Device("secret");
            var scheduler = new InlineScheduler();
            SyncManager mgr = SyncManager.CreateSyncManager(scheduler, 1, true, false, false, AwareLevel.Slight, SyncManager.sDefaultMaxSingleFileSize);
            mgr.AddNewDevice(local);
            mgr.AddNewDevice(dav);
            local.MakeFriends(dav);
            mgr.StartSynchronize();
            // The first cycle both uploads the local subfolder file and downloads a.txt.
            Assert.True(scheduler.CycleDone.Wait(10000));

            Assert.Equal("drawing", Encoding.UTF8.GetString(m_files["/dav/sync/sub/plan.dwg"]));
            // The uploaded file takes the server's date stamped at PUT, seen in local time.
            Assert.Equal(m_dates["/dav/sync/sub/plan.dwg"].ToLocalTime(), File.GetLastWriteTime(Path.Combine(dir, "sub", "plan.dwg")));
            Assert.Equal(m_dates["/dav/sync/a.txt"].ToLocalTime(), File.GetLastWriteTime(Path.Combine(dir, "a.txt")));

            m_files["/dav/sync/a.txt"] = Encoding.UTF8.GetBytes("changed");
            m_dates["/dav/sync/a.txt"] = new DateTime(2024, 6, 1, 0, 0, 0, DateTimeKind.Utc);
            Action twoCycles = () =>
            {
                for (int cycle = 0; cycle < 2; ++cycle) // the second cycle starts after the change
                {
                    // The event is reset first, so the wait sees only a cycle that ends after this
                    // point.
                    scheduler.CycleDone.Reset();
                    Assert.True(scheduler.CycleDone.Wait(10000));
                }
            };
            twoCycles();
            Assert.Equal("changed", File.ReadAllText(Path.Combine(dir, "a.txt")));
            Assert.Equal(new DateTime(2024, 6, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime(), File.GetLastWriteTime(Path.Combine(dir, "a.txt")));

            // The file changed on the server stays in the device's tree: a later delete here reaches it.
            File.Delete(Path.Combine(dir, "a.txt"));
            twoCycles();
            mgr.StopSynchronize();
            // Error stays null only when no cycle failed.
            Assert.Null(scheduler.Error);
            Assert.False(m_files.ContainsKey("/dav/sync/a.txt"));
        }

        [Fact]
        public void ServerChangesAfterConnectReachTheTreeAndAChangedFolderKeepsItsFiles()
        {
            // The subfolder and its file exist before Connect, so they are in the tree from the
            // start.
            m_dirs.Add("/dav/sync/sub");
            m_dates["/dav/sync/sub"] = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            m_files["/dav/sync/sub/x.txt"] = Encoding.UTF8.GetBytes("x");
            m_dates["/dav/sync/sub/x.txt"] = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            var dev = Device("secret");
            Assert.True(dev.Connect());
            // b.txt is added only after Connect, so it can only reach the tree through Pulse.
            m_files["/dav/sync/b.txt"] = Encoding.UTF8.GetBytes("b");
            m_dates["/dav/sync/b.txt"] = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            dev.FileEventHandler = (s, e) => { };
            dev.Pulse();
            Assert.True(dev.HasFile("b.txt"));

            // Only the folder's date changes. Its file must still be there after the next Pulse.
            m_dates["/dav/sync/sub"] = new DateTime(2024, 6, 1, 0, 0, 0, DateTimeKind.Utc);
            dev.Pulse();
            Assert.True(dev.HasFile("sub/x.txt"));
        }

        [Fact]
        public void WrongPasswordLeavesTheDeviceDisconnected()
        {
            var dev = Device("wrong");
            Assert.False(dev.Connect());
            Assert.False(dev.IsConnected);
            // The prefix match accepts a PROPFIND of any path under /dav.
            Assert.True(m_server.Saw("PROPFIND /dav"));
        }
    }
}
