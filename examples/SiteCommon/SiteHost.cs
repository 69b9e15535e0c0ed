/*
 * Runs pages in a separate ASP.NET application domain rooted at a physical directory and exchanges
 * whole requests and responses with the caller. Create returns a proxy to a SiteHost living in
 * that domain, and Process turns verb, host, path and headers into a worker request, hands it to
 * HttpRuntime and blocks until the request signals its end. The nested Request collects status,
 * response headers and body as the runtime sends them, and Process copies them out once Done is
 * set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace Examples
{
    /// <summary>
    /// 站点宿主：在独立的 ASP.NET 应用程序域中处理请求，请求头与响应头（含 Cookie，Session 因此可用）原样传递
    /// </summary>
    public class SiteHost : MarshalByRefObject
    {
        /// <summary>
        /// 以 physicalDir 为站点根目录（Web.config、页面与程序集所在目录）创建宿主
        /// </summary>
        public static SiteHost Create(string physicalDir)
        {
            // Returns a proxy to a SiteHost created inside the new domain, mounted at virtual path
            // "/".
            return (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", physicalDir);
        }

        /// <summary>
        /// A null lease means the remote object never expires, so the proxy from Create stays
        /// usable for the whole run.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// 处理一个请求（host 为请求的主机名与端口，headers 与 responseHeaders 为 {名称, 值} 对），返回响应体
        /// </summary>
        public byte[] Process(string verb, string host, string pathAndQuery, string[][] headers, byte[] body, out int status, out string[][] responseHeaders)
        {
            int q = pathAndQuery.IndexOf('?');
            // pathAndQuery must start with "/": "/Default.aspx?id=3" gives page "Default.aspx" and
            // query "id=3", and "/a.aspx" gives "a.aspx" with an empty query.
            Request request = new Request(pathAndQuery.Substring(1, (q < 0 ? pathAndQuery.Length : q) - 1), q < 0 ? "" : pathAndQuery.Substring(q + 1))
                { Verb = verb, Host = host, Headers = headers, EntityBody = body };
            // ProcessRequest can return before the page finishes, so the results are read only
            // after Done.
            HttpRuntime.ProcessRequest(request);
            request.Done.WaitOne();
            status = request.Status;
            responseHeaders = request.ResponseHeaders.ToArray();
            return request.Body.ToArray();
        }

        private class Request : SimpleWorkerRequest
        {
            public string Verb, Host;
            public string[][] Headers;
            public byte[] EntityBody;
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public readonly MemoryStream Body = new MemoryStream();
            public readonly List<string[]> ResponseHeaders = new List<string[]>();
            public int Status = 200;

            public Request(string page, string query)
                : base(page, query, TextWriter.Null)
            {
            }

            public override string GetHttpVerbName() { return Verb; }
            /// <summary>
            /// "example.com:8080" gives server "example.com"; GetLocalPort gives 8080, or 80 when
            /// Host has no colon.
            /// </summary>
            public override string GetServerName() { return Host.Split(':')[0]; }
            public override int GetLocalPort() { return Host.Contains(":") ? int.Parse(Host.Split(':')[1]) : 80; }
            public override byte[] GetPreloadedEntityBody() { return EntityBody; }
            /// <summary>
            /// The whole body is handed over up front, so the runtime reads nothing more from the
            /// connection.
            /// </summary>
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }

            public override string GetKnownRequestHeader(int index)
            {
                string name = GetKnownRequestHeaderName(index);
                foreach (string[] h in Headers)
                    if (string.Equals(h[0], name, StringComparison.OrdinalIgnoreCase)) return h[1];
                return null;
            }

            public override string[][] GetUnknownRequestHeaders()
            {
                // Unknown headers are the pairs whose names have no known-header index.
                return Array.FindAll(Headers, h => GetKnownRequestHeaderIndex(h[0]) < 0);
            }

            /// <summary>
            /// Status stays 200 unless the runtime sends another code.
            /// </summary>
            public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
            public override void SendKnownResponseHeader(int index, string value) { ResponseHeaders.Add(new[] { GetKnownResponseHeaderName(index), value }); }
            public override void SendUnknownResponseHeader(string name, string value) { ResponseHeaders.Add(new[] { name, value }); }
            public override void SendResponseFromMemory(byte[] data, int length) { Body.Write(data, 0, length); }
            public override void SendResponseFromFile(string filename, long offset, long length)
            {
                byte[] data = File.ReadAllBytes(filename);
                // A negative length means "to end of file": with a 100-byte file, offset 10 and
                // length -1, 90 bytes are written.
                Body.Write(data, (int)offset, length < 0 ? data.Length - (int)offset : (int)length);
            }
            /// <summary>
            /// Releases the wait in Process.
            /// </summary>
            public override void EndOfRequest() { Done.Set(); }
        }
    }
}
