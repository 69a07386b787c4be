// Stand-in for the metadata (collaboration) server: a tiny ASP.NET host (HttpListener) for MetadataService.asmx.
namespace EldaRenStub
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Web;
    using System.Web.Hosting;

    /// <summary>
    /// Host.exe SITE_DIR http://127.0.0.1:PORT/ (Host.exe must lie in SITE_DIR/bin). Debian's xsp4 4.2
    /// cannot start on Mono 6.8 (it needs Mono.Security.Protocol.Tls, which Mono dropped), so this runs
    /// the site through Mono's own System.Web instead.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: Host.exe SITE_DIR http://127.0.0.1:PORT/");
                return 2;
            }
            string dir = Path.GetFullPath(args[0]).TrimEnd('/') + "/";
            ((AspNetDomain)ApplicationHost.CreateApplicationHost(typeof(AspNetDomain), "/", dir)).Serve(args[1]);
            return 0;
        }
    }

    /// <summary>Lives in the ASP.NET application domain and serves every request there.</summary>
    public class AspNetDomain : MarshalByRefObject
    {
        public override object InitializeLifetimeService() { return null; }

        public void Serve(string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Listening on " + prefix);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                // No kept-alive connections: Mono 6.8 clients then abort less often at exit (mono-threads.c:2005).
                context.Response.KeepAlive = false;
                ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        HttpRuntime.ProcessRequest(new ListenerWorkerRequest(context));
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(e);
                        try { context.Response.StatusCode = 500; context.Response.Close(); } catch { }
                    }
                });
            }
        }
    }

    /// <summary>Hands one HttpListener request to ASP.NET and its answer back.</summary>
    public class ListenerWorkerRequest : HttpWorkerRequest
    {
        private static readonly string[] OwnHeaders = { "Content-Length", "Transfer-Encoding", "Connection", "Keep-Alive", "Server", "Date" };
        private readonly HttpListenerContext context;
        private readonly HttpListenerRequest request;
        private readonly byte[] body;

        public ListenerWorkerRequest(HttpListenerContext context)
        {
            this.context = context;
            this.request = context.Request;
            using (MemoryStream buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
        }

        public override string GetUriPath() { return request.Url.AbsolutePath; }
        public override string GetQueryString() { return request.Url.Query.TrimStart('?'); }
        public override string GetRawUrl() { return request.RawUrl; }
        public override string GetHttpVerbName() { return request.HttpMethod; }
        public override string GetHttpVersion() { return "HTTP/" + request.ProtocolVersion; }
        public override string GetRemoteAddress() { return request.RemoteEndPoint.Address.ToString(); }
        public override int GetRemotePort() { return request.RemoteEndPoint.Port; }
        public override string GetLocalAddress() { return request.LocalEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return request.LocalEndPoint.Port; }
        public override string GetServerName() { return request.Url.Host; }
        public override string GetAppPath() { return HttpRuntime.AppDomainAppVirtualPath; }
        public override string GetAppPathTranslated() { return HttpRuntime.AppDomainAppPath; }
        public override string GetFilePath() { return GetUriPath(); }
        public override string GetFilePathTranslated() { return MapPath(GetFilePath()); }
        public override string GetPathInfo() { return ""; }
        public override string MapPath(string path) { return Path.Combine(HttpRuntime.AppDomainAppPath, path.TrimStart('/')); }
        public override string GetKnownRequestHeader(int index) { return request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return request.Headers[name]; }

        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> headers = new List<string[]>();
            foreach (string name in request.Headers.AllKeys)
            {
                if (GetKnownRequestHeaderIndex(name) < 0)
                {
                    headers.Add(new string[] { name, request.Headers[name] });
                }
            }
            return headers.ToArray();
        }

        // The whole body was read in the constructor.
        public override byte[] GetPreloadedEntityBody() { return body; }
        public override int GetPreloadedEntityBodyLength() { return body.Length; }
        public override int GetTotalEntityBodyLength() { return body.Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            context.Response.StatusCode = statusCode;
            context.Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (Array.IndexOf(OwnHeaders, name) < 0)
            {
                context.Response.AddHeader(name, value);
            }
        }

        public override void SendResponseFromMemory(byte[] data, int length) { context.Response.OutputStream.Write(data, 0, length); }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            byte[] data = File.ReadAllBytes(filename);
            context.Response.OutputStream.Write(data, (int)offset, (int)(length < 0 ? data.Length - offset : length));
        }

        /// <summary>
        /// Always throws NotSupportedException, so a response that ASP.NET sends from an open file
        /// handle fails; a real HttpWorkerRequest is expected to send that file's bytes.
        /// </summary>
        public override void SendResponseFromFile(IntPtr handle, long offset, long length) { throw new NotSupportedException(); }
        public override void FlushResponse(bool finalFlush) { context.Response.OutputStream.Flush(); }
        public override void EndOfRequest() { context.Response.Close(); }
    }
}
