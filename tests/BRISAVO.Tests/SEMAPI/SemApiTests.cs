namespace BRISAVO.Tests.SEMAPI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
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

        [Fact]
        public void CapturerPostsTheListRequestWithTheLoginCookiesAndReadsThePage()
        {
            Task<Tuple<string, string, string>> seen;
            string url = LoopbackServer.Serve("{\"status\":200,\"data\":{\"listData\":[{\"planid\":11,\"planname\":\"a\"}],\"totalCount\":1}}", out seen);
            var cookies = new CookieCollection { new Cookie("SESSION", "abc") };
            var request = new Capturer.RequestData.CampaignListRequestData("user", "pwd", 7, cookies, Settings(), 1) { Url = url.TrimEnd('/') };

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
            string url = LoopbackServer.Serve("{\"status\":200,\"data\":{\"isAsyncTask\":0}}", out seen);
            var request = new BaiduCapturer.RequestData.UpdateKeywordBidRequest("user", "pwd", 7, new CookieCollection(), Settings(), new List<long> { 5, 6 }, "1.5") { Url = url.TrimEnd('/') };

            var reply = new BaiduCapturer.FengChaoDataCapturer<BaiduCapturer.RequestData.UpdateKeywordBidRequest>()
                .GetData<BaiduCapturer.ResponseData.IFengChaoUpdateURLResponseData>(request);

            Assert.Equal(200, reply.Params.status);
            Assert.Equal("/update/word", seen.Result.Item1);
            // The parameters go out as the request gives them, encoded by no one else.
            string parameters = seen.Result.Item2;
            Assert.Contains("\"winfoid\":[5,6]", parameters);
            Assert.Contains("\"bid\":1.5", parameters);
        }
    }
}
