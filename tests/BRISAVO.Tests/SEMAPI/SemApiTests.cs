namespace BRISAVO.Tests.SEMAPI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;
    using System.Web;
    using Melrenia.BRISAVO.SEMAPI;
    using Melrenia.SEMAPI.Baidu;
    using Melrenia.SEMAPI.Baidu.Model;
    using Xunit;
    using Capturer = Melrenia.BRISAVO.FengChaoCapturer;
    using BaiduCapturer = Melrenia.SEMAPI.Baidu.FengChaoCapturer;

    public class SemApiTests
    {
        [Fact]
        public void BaiduRemoteExceptionMapsEachFailureIntoTheErrorList()
        {
            var failures = new[]
            {
                new Failures { code = 901, message = "bad price", position = "2", content = "price" },
                new Failures { code = 8, message = "no such campaign", position = "x", content = null }
            };

            var error = new BaiduRemoteException<Failures>(null, failures);

            Assert.Equal(2, error.ErrorList.Count);
            Assert.Equal("901", error.ErrorList[0].Code);
            Assert.Equal("bad price", error.ErrorList[0].Message);
            Assert.Equal("price", error.ErrorList[0].Content);
            Assert.Equal(2, error.ErrorList[0].Position);
            Assert.Equal(0, error.ErrorList[1].Position);
            Assert.Equal("901", error.ErrorCode);
            Assert.Contains("no such campaign", error.Message);
        }

        [Fact]
        public void BaiduRemoteExceptionWithoutFailuresHasAnEmptyList()
        {
            var error = new BaiduRemoteException<Failures>(null, null);

            Assert.Empty(error.ErrorList);
            Assert.Equal("", error.ErrorCode);
        }

        [Fact]
        public void AdapterExceptionsNameTheirKindAndValue()
        {
            var error = new InvalidRegionIdException(null, 47);

            Assert.Equal("InvalidRegionIdException", error.ErrorCode);
            Assert.Equal("无效的地域ID47", error.Message);
        }

        [Fact]
        public void AuthHeaderInfoKeepsOneTokenPerAccount()
        {
            string name = "account-" + Guid.NewGuid().ToString("N");
            AuthHeaderInfo.AddAccessToken(name, "first");
            AuthHeaderInfo.AddAccessToken(name, "second");
            Assert.Equal("second", AuthHeaderInfo.GetAccessToken(name));

            AuthHeaderInfo.DeleteAccessToken(name);
            Assert.Null(AuthHeaderInfo.GetAccessToken(name));
        }

        private static Dictionary<string, string> Settings()
        {
            return new Dictionary<string, string>
            {
                { "CapturerCampaignListRequestListPath", "/list/plan" },
                { "CapturerCampaignRequestfields", "planid,planname" },
                { "CapturerCampaignRequestReferer", "http://referer/plan" },
                { "CapturerKeywordRequestReferer", "http://referer/keyword" },
                { "CapturerUpdateKeywordPath", "/update/word" },
                { "CapturerUpdateKeywordReferer", "http://referer/update" }
            };
        }

        /// <summary>
        /// Serves one request on a loopback port and answers it with the given reply; hands back
        /// the base address and, when the request has come, its path, form and cookie header.
        /// </summary>
        private static string Serve(string reply, out Task<Tuple<string, string, string>> request)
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
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "application/json";
                // Mono's client reads a decompressed reply to the end of the connection, so it is closed.
                context.Response.KeepAlive = false;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
                listener.Stop();
                return seen;
            });
            return prefix.TrimEnd('/');
        }

        [Fact]
        public void CapturerPostsTheListRequestWithTheLoginCookiesAndReadsThePage()
        {
            Task<Tuple<string, string, string>> seen;
            string url = Serve("{\"status\":200,\"data\":{\"listData\":[{\"planid\":11,\"planname\":\"a\"}],\"totalCount\":1}}", out seen);
            var cookies = new CookieCollection { new Cookie("SESSION", "abc") };
            var request = new Capturer.RequestData.CampaignListRequestData("user", "pwd", 7, cookies, Settings(), 1) { Url = url };

            var reply = new Capturer.FengChaoDataCapturer<Capturer.RequestData.CampaignListRequestData>()
                .GetData<Capturer.ResponseData.IFengChaoGetListResponseData>(request);

            Assert.Equal(1, reply.Params.data.totalCount);
            Assert.Equal("11", ((dynamic)reply.Params.data.listData[0])["planid"].ToString());
            Assert.Equal("/list/plan", seen.Result.Item1);
            string parameters = HttpUtility.ParseQueryString(seen.Result.Item2)["params"];
            Assert.Contains("\"fields\":[\"planid\",\"planname\"]", parameters);
            Assert.Contains("\"userid\":7", parameters);
            Assert.Contains("SESSION=abc", seen.Result.Item3);
        }

        [Fact]
        public void BaiduCapturerSendsTheBidAndReadsTheUpdateReply()
        {
            Task<Tuple<string, string, string>> seen;
            string url = Serve("{\"status\":200,\"data\":{\"isAsyncTask\":0}}", out seen);
            var request = new BaiduCapturer.RequestData.UpdateKeywordBidRequest("user", "pwd", 7, new CookieCollection(), Settings(), new List<long> { 5, 6 }, "1.5") { Url = url };

            var reply = new BaiduCapturer.FengChaoDataCapturer<BaiduCapturer.RequestData.UpdateKeywordBidRequest>()
                .GetData<BaiduCapturer.ResponseData.IFengChaoUpdateURLResponseData>(request);

            Assert.Equal(200, reply.Params.status);
            Assert.Equal("/update/word", seen.Result.Item1);
            string parameters = HttpUtility.ParseQueryString(seen.Result.Item2)["params"];
            Assert.Contains("\"winfoid\":[5,6]", parameters);
            Assert.Contains("\"bid\":1.5", parameters);
        }
    }
}
