namespace BRISAVO.Tests.RankingLock
{
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;
    using System.Web;
    using Melrenia.BRISAVO.FengChaoCapturer;
    using Melrenia.BRISAVO.FengChaoCapturer.RequestData;
    using Melrenia.BRISAVO.FengChaoCapturer.ResponseData;
    using Xunit;

    public class RankRequestDataTests
    {
        [Fact]
        public void RankPreviewPostsTheKeywordWithTheCookiesAndReadsTheAds()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task<string[]> served = Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                byte[] bytes = Encoding.UTF8.GetBytes("{\"status\":0,\"data\":{\"charset\":\"utf-8\",\"html\":\"<html></html>\",\"ads\":[{\"area\":\"right\",\"showurl\":\"c.com\"},{\"area\":\"top\",\"showurl\":\"a.com\"}]}}");
                // Mono's client reads a decompressed reply to the end of the connection, so it is closed.
                context.Response.KeepAlive = false;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
                listener.Stop();
                return new[] { context.Request.Url.AbsolutePath, HttpUtility.UrlDecode(body), context.Request.Headers["Cookie"] };
            });
            var settings = new Dictionary<string, string> { { "CapturerRankRequestPath", "/rank" }, { "CapturerRankRequestReferer", prefix } };
            var request = new RankRequestData("鲜花", "1000", 1, 0, 7, new CookieCollection { new Cookie("SESSION", "abc") }, settings) { Url = prefix.TrimEnd('/') };

            var reply = new FengChaoDataCapturer<RankRequestData>().GetData<FengChaoRankResponseData>(request);

            string[] seen = served.Result;
            Assert.Equal("/rank", seen[0]);
            Assert.Contains("\"query\":\"鲜花\"", seen[1]);
            Assert.Contains("\"area\":\"1000\"", seen[1]);
            Assert.Contains("SESSION=abc", seen[2]);
            Assert.Equal("<html></html>", reply.Params.data.html);
            Assert.Equal(new[] { "right", "top" }, System.Array.ConvertAll(reply.Params.data.ads, u => u.area));
            Assert.Equal("a.com", reply.Params.data.ads[1].showurl);
        }
    }
}
