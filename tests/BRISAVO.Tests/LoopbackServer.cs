namespace BRISAVO.Tests
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;

    /// <summary>
    /// Serves one HTTP request on a free loopback port with the given reply; hands back the base
    /// address (ending in '/') and, when the request has come, its path, body and cookie header.
    /// </summary>
    internal static class LoopbackServer
    {
        public static string Serve(byte[] reply, string contentType, out Task<Tuple<string, string, string>> request)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string prefix = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            request = Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                var seen = Tuple.Create(context.Request.Url.AbsolutePath, body, context.Request.Headers["Cookie"]);
                if (contentType != null)
                    context.Response.ContentType = contentType;
                // Mono's client reads a decompressed reply to the end of the connection, so it is closed.
                context.Response.KeepAlive = false;
                context.Response.ContentLength64 = reply.Length;
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
                listener.Stop();
                return seen;
            });
            return prefix;
        }

        public static string Serve(string reply, out Task<Tuple<string, string, string>> request)
        {
            return Serve(Encoding.UTF8.GetBytes(reply), "application/json", out request);
        }
    }
}
