namespace BRISAVO.Tests.AutoUpdater
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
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
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                context.Response.ContentLength64 = package.Length;
                context.Response.OutputStream.Write(package, 0, package.Length);
                context.Response.Close();
            });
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
                listener.Close();
                File.Delete(localZip);
            }
        }
    }
}
