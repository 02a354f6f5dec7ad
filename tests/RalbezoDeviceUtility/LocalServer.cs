using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ZalvaVia;

namespace Tests.DeviceUtility
{
    // The service a cloud driver talks to, played on 127.0.0.1: each request goes to the handler,
    // which answers it; the requests are kept as "METHOD /path?query".
    class LocalServer : IDisposable
    {
        readonly HttpListener m_listener = new HttpListener();
        readonly Action<HttpListenerContext, byte[]> m_handler;
        public readonly List<string> Requests = new List<string>();
        public readonly string Url;

        public LocalServer(Action<HttpListenerContext, byte[]> handler)
        {
            // Port 0 lets the system pick a free port, and the probe is stopped only so the
            // listener can take that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            m_handler = handler;
            m_listener.Prefixes.Add(Url);
            m_listener.Start();
            // A background thread does not keep the test process alive after the tests end.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once Dispose stops the listener, and that ends the loop.
                try { ctx = m_listener.GetContext(); }
                catch (Exception) { return; }
                var body = new MemoryStream();
                // The whole body is read before the handler runs, so the handler always gets the
                // complete bytes.
                ctx.Request.InputStream.CopyTo(body);
                // The request is recorded before the handler runs, so Saw finds it even when the
                // handler throws. The lock is needed because this thread writes the list while a
                // test thread reads it.
                lock (Requests) Requests.Add(ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery);
                try { m_handler(ctx, body.ToArray()); }
                catch (Exception e) { ctx.Response.StatusCode = 500; Reply(ctx, e.Message); }
                // Close sends the reply, so a handler that only sets a status still answers with
                // an empty body. A client that has already gone makes Close throw, which is
                // ignored.
                try { ctx.Response.Close(); } catch (Exception) { }
            }
        }

        public static void Reply(HttpListenerContext ctx, string text, string type = "application/json")
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            ctx.Response.ContentType = type;
            // The length has to be set before anything is written to OutputStream.
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
        }

        public bool Saw(string request)
        {
            // The check is a prefix match, so "POST /oauth2/token" matches whatever query follows.
            lock (Requests) return Requests.Any(r => r.StartsWith(request));
        }

        public void Dispose()
        {
            m_listener.Stop();
            m_listener.Close();
        }
    }

    // A device section of ComponentsManager.xml as the agent hands it to a driver's factory.
    class Section : IConfigSectionProtocol
    {
        /// <summary>
        /// Item names are looked up without regard to case.
        /// </summary>
        readonly Dictionary<string, string> m_items = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Section(string name, params string[] items)
        {
            Name = name;
            // Items come as name, value pairs. An odd name at the end has no value and is dropped.
            for (int i = 0; i + 1 < items.Length; i += 2)
                m_items[items[i]] = items[i + 1];
        }

        public string Name { get; set; }
        public string this[string name] { get { return null; } set { } }
        public int ItemCount { get { return m_items.Count; } }
        public IEnumerable<IConfigItemProtocol> Items { get { return new IConfigItemProtocol[0]; } }
        public IConfigSectionProtocol GetSectionByName(string name) { return null; }
        public IConfigItemProtocol GetItemByName(string name) { return null; }
        public string GetItemValue(string itemName) { string v; return m_items.TryGetValue(itemName, out v) ? v : null; }
        /// <summary>
        /// A missing value, or one that is neither "True" nor "False", gives defWhenFault.
        /// </summary>
        public bool GetItemValue(string itemName, bool defWhenFault) { bool b; return bool.TryParse(GetItemValue(itemName), out b) ? b : defWhenFault; }
        public IConfigSectionProtocol AddNewSection(string sectionName) { throw new NotSupportedException(); }
        public IConfigItemProtocol AddNewItem(string itemName) { throw new NotSupportedException(); }
        public void RemoveSection(IConfigSectionProtocol cs) { }
        public void RemoveAll() { }

        // The driver's LorraRen.Factory makes the device, as the agent has it do.
        public ZalvaVia.Device.IStorageDevice CreateDevice(Type driverType)
        {
            // The driver's assembly must contain LorraRen.Factory, or CreateInstance gets a null
            // type and throws.
            var factory = (ZalvaVia.Device.IStorageDeviceFactory)Activator.CreateInstance(driverType.Assembly.GetType("LorraRen.Factory"));
            return factory.CreateDevice(this);
        }
    }
}
