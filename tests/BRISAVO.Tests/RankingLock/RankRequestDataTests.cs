namespace BRISAVO.Tests.RankingLock
{
    using System.Collections.Generic;
    using System.Net;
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
            Task<System.Tuple<string, string, string>> served;
            string prefix = BRISAVO.Tests.LoopbackServer.Serve("{\"status\":0,\"data\":{\"charset\":\"utf-8\",\"html\":\"<html></html>\",\"ads\":[{\"area\":\"right\",\"showurl\":\"c.com\"},{\"area\":\"top\",\"showurl\":\"a.com\"}]}}", out served);
            var settings = new Dictionary<string, string> { { "CapturerRankRequestPath", "/rank" }, { "CapturerRankRequestReferer", prefix } };
            var request = new RankRequestData("鲜花", "1000", 1, 0, 7, new CookieCollection { new Cookie("SESSION", "abc") }, settings) { Url = prefix.TrimEnd('/') };

            var reply = new FengChaoDataCapturer<RankRequestData>().GetData<FengChaoRankResponseData>(request);

            string body = HttpUtility.UrlDecode(served.Result.Item2);
            Assert.Equal("/rank", served.Result.Item1);
            Assert.Contains("\"query\":\"鲜花\"", body);
            Assert.Contains("\"area\":\"1000\"", body);
            Assert.Contains("SESSION=abc", served.Result.Item3);
            Assert.Equal("<html></html>", reply.Params.data.html);
            Assert.Equal(new[] { "right", "top" }, System.Array.ConvertAll(reply.Params.data.ads, u => u.area));
            Assert.Equal("a.com", reply.Params.data.ads[1].showurl);
        }
    }
}
