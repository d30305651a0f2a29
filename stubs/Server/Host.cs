// Stand-in for the IIS site of the backend server: hosts the .asmx services of this folder under
// http://127.0.0.1:<port>/SCBE00V2008Service/ (port from the command line) with ASP.NET in-process,
// because Debian's xsp4 does not start with this Mono. The site folder is the parent of bin/, where
// the build puts this assembly. Requests are handled one at a time, so the store needs no locks.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace Server
{
    public class Host : MarshalByRefObject
    {
        public const string Site = "/SCBE00V2008Service";

        public static void Main(string[] args)
        {
            string siteDir = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), Site, siteDir);
            host.Run(int.Parse(args[0]));
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        // Runs in the ASP.NET application domain.
        public void Run(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + Site + "/");
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            while (true)
            {
                Request request = new Request(listener.GetContext());
                HttpRuntime.ProcessRequest(request);
                request.Done.WaitOne();
            }
        }
    }

    // One HttpListener request handed to ASP.NET; the response is buffered and sent at the end.
    public class Request : SimpleWorkerRequest
    {
        public readonly ManualResetEvent Done = new ManualResetEvent(false);
        private readonly HttpListenerContext context;
        private readonly string path, filePath, pathInfo;
        private readonly byte[] body;
        private readonly MemoryStream output = new MemoryStream();

        public Request(HttpListenerContext context)
            : base(FilePath(context).Substring(Host.Site.Length).TrimStart('/'), context.Request.Url.Query.TrimStart('?'), TextWriter.Null)
        {
            this.context = context;
            path = context.Request.Url.AbsolutePath;
            filePath = FilePath(context);
            pathInfo = path.Substring(filePath.Length);
            MemoryStream input = new MemoryStream();
            context.Request.InputStream.CopyTo(input);
            body = input.ToArray();
        }

        // The path up to the end of the .asmx name (/SCBE00V2008Service/ServiceUser.asmx); the rest is path info.
        private static string FilePath(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            int end = path.IndexOf(".asmx", StringComparison.OrdinalIgnoreCase);
            return end < 0 ? path : path.Substring(0, end + 5);
        }

        public override string GetUriPath() { return path; }
        public override string GetFilePath() { return filePath; }
        public override string GetPathInfo() { return pathInfo; }
        public override string GetRawUrl() { return context.Request.RawUrl; }
        public override string GetHttpVerbName() { return context.Request.HttpMethod; }
        public override byte[] GetPreloadedEntityBody() { return body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override string GetKnownRequestHeader(int index) { return context.Request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return context.Request.Headers[name]; }

        public override string[][] GetUnknownRequestHeaders()
        {
            var headers = new System.Collections.Generic.List<string[]>();
            foreach (string name in context.Request.Headers.AllKeys)
            {
                if (GetKnownRequestHeaderIndex(name) < 0)
                {
                    headers.Add(new string[] { name, context.Request.Headers[name] });
                }
            }
            return headers.ToArray();
        }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            context.Response.StatusCode = statusCode;
            context.Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            if (index == HeaderContentType)
            {
                context.Response.ContentType = value;
            }
            else if (index != HeaderContentLength)
            {
                context.Response.AddHeader(GetKnownResponseHeaderName(index), value);
            }
        }

        public override void SendUnknownResponseHeader(string name, string value) { context.Response.AddHeader(name, value); }
        public override void SendResponseFromMemory(byte[] data, int length) { output.Write(data, 0, length); }
        public override void FlushResponse(bool finalFlush) { }

        public override void EndOfRequest()
        {
            context.Response.ContentLength64 = output.Length;
            context.Response.OutputStream.Write(output.GetBuffer(), 0, (int)output.Length);
            context.Response.Close();
            Done.Set();
        }
    }
}
