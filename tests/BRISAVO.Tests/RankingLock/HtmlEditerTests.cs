namespace BRISAVO.Tests.RankingLock
{
    using System.IO;
    using System.Text;
    using Melrenia.BRISAVO.ClientRankingLock.Common.HttpCapture;
    using Xunit;

    public class HtmlEditerTests
    {
        [Fact]
        public void MarksTheDisplayUrlInTheTextAndNamesTheRegion()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<html><body><a href=\"http://www.a.com\">www.A.com</a><p>www.b.com</p></body></html>", Encoding.UTF8);

            HtmlEditer.ReDrawHtml(path, "www.a.com", Encoding.UTF8, "北京", true);

            string html = File.ReadAllText(path, Encoding.UTF8);
            File.Delete(path);
            Assert.Contains("href=\"http://www.a.com\"", html);
            Assert.Contains(">www.A.com</span>", html);
            Assert.Contains("<p>www.b.com</p>", html);
            Assert.Contains("<body><div", html);
            Assert.Contains("北京", html);
        }
    }
}
