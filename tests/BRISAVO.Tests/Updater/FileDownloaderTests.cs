namespace BRISAVO.Tests.AutoUpdater
{
    using System;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;
    using Melrenia.BRISAVO.Client.AutoUpdater.Common;
    using Xunit;

    [Collection("Common")]
    public class FileDownloaderTests
    {
        [Fact]
        public void DownloadsThePackageReportingSizeProgressAndEnd()
        {
            byte[] package = new byte[100000];
            new Random(1).NextBytes(package);
            Task<Tuple<string, string, string>> served;
            string url = BRISAVO.Tests.LoopbackServer.Serve(package, null, out served);
            string localZip = Path.GetTempFileName();
            try
            {
                GetFileSizeArgs size = null;
                long transferred = 0;
                FinishedArgs finished = null;
                var done = new ManualResetEventSlim();
                var downloader = new FileDownloader();
                downloader.OnGetFileSize += (s, e) => size = e;
                downloader.OnProgressChanged += (s, e) => transferred = e.TransferLength;
                downloader.OnFinished += (s, e) => { finished = e; done.Set(); };

                downloader.BeginDownload(localZip, url + "MelreniaSEM_1.0.zip");

                Assert.True(done.Wait(30000));
                Assert.True(finished.IsSuccess);
                Assert.True(size.IsSuccess);
                Assert.Equal(package.Length, size.FileSize);
                Assert.Equal(package.Length, transferred);
                Assert.Equal(package, File.ReadAllBytes(localZip));
            }
            finally
            {
                File.Delete(localZip);
            }
        }
    }
}
