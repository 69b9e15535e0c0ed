/*
 * Runs one SQL script against the Default connection string and prints the scalar it returns, then
 * serves HTTP on the loopback address. The main thread blocks on GetContext in an endless loop and
 * hands each request to a thread-pool worker. The worker copies the request into plain arrays,
 * lets the one shared SiteHost produce status, headers and body, and writes them back. The script
 * must run before the listener starts, and requests are never handled on the main thread.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Threading;

namespace Examples
{
    /// <summary>
    /// 008 BasePage 示例站点：添加示例用户，在 127.0.0.1 上以 HttpListener 接收请求，交给 SiteHost 中的 ASP.NET 处理，直到进程被结束
    /// </summary>
    class Program
    {
        static void Main()
        {
            // demo.sql is read from the program folder, not the working directory; ExecuteScalar
            // returns the first column of the first row, or null, which prints as an empty ID.
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["Default"].ConnectionString))
            using (SqlCommand demo = new SqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "demo.sql")), conn))
            {
                conn.Open();
                Console.WriteLine("demo user ID: " + demo.ExecuteScalar());
            }
            SiteHost host = SiteHost.Create(AppDomain.CurrentDomain.BaseDirectory);
            string address = "127.0.0.1:" + ConfigurationManager.AppSettings["SitePort"];
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://" + address + "/");
            listener.Start();
            Console.WriteLine("serving http://" + address + "/Default.aspx (Ctrl+C stops)");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                // context is declared inside the loop, so each queued lambda captures its own
                // request rather than a later one.
                ThreadPool.QueueUserWorkItem(state => Serve(host, context));
            }
        }

        static void Serve(SiteHost host, HttpListenerContext context)
        {
            List<string[]> headers = new List<string[]>();
            // The NameValueCollection indexer joins repeated values of one header name with
            // commas, so each name yields a single pair.
            foreach (string name in context.Request.Headers)
                headers.Add(new[] { name, context.Request.Headers[name] });
            MemoryStream entityBody = new MemoryStream();
            context.Request.InputStream.CopyTo(entityBody);
            int status;
            string[][] responseHeaders;
            byte[] body = host.Process(context.Request.HttpMethod, context.Request.Url.Authority, context.Request.Url.PathAndQuery, headers.ToArray(),
                entityBody.ToArray(), out status, out responseHeaders);
            context.Response.StatusCode = status;
            foreach (string[] h in responseHeaders)
                if (h[0] != "Content-Length") context.Response.AddHeader(h[0], h[1]);
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            // Close sends the response and releases the connection; the client waits until it
            // runs.
            context.Response.Close();
        }
    }
}
