using System;
using System.ComponentModel;
using System.IO;
using System.Net;

namespace Melrenia.BRISAVO.Client.AutoUpdater.Common
{
    /// <summary>
    /// 下载更新包: fetches a file over HTTP on a worker thread, reporting its size, the progress
    /// and the end. All events are raised on the worker thread.
    /// </summary>
    public class FileDownloader
    {
        public BackgroundWorker bw;

        public event EventHandler<GetFileSizeArgs> OnGetFileSize;
        public event EventHandler<ProgressChangedArgs> OnProgressChanged;
        public event EventHandler<FinishedArgs> OnFinished;

        public FileDownloader()
        {
            bw = new BackgroundWorker();
        }

        public void RaiseGetFileSize(GetFileSizeArgs args)
        {
            if (OnGetFileSize != null)
                OnGetFileSize(this, args);
        }

        public void RaiseProgressChanged(ProgressChangedArgs args)
        {
            if (OnProgressChanged != null)
                OnProgressChanged(this, args);
        }

        public void RaiseFinished(FinishedArgs args)
        {
            if (OnFinished != null)
                OnFinished(this, args);
        }

        /// <summary>
        /// 开始下载: saves the file at url as localFile.
        /// </summary>
        public void BeginDownload(string localFile, string url)
        {
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            bw.RunWorkerAsync(new[] { localFile, url });
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bw.DoWork -= bw_DoWork;
            bw.RunWorkerCompleted -= bw_RunWorkerCompleted;
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] files = (string[])e.Argument;
            DoDownload(files[0], files[1]);
        }

        public void DoDownload(string localFile, string url)
        {
            DateTime start = DateTime.Now;
            try
            {
                using (WebResponse response = WebRequest.Create(url).GetResponse())
                {
                    long size = response.ContentLength;
                    RaiseGetFileSize(new GetFileSizeArgs(size >= 0, size));

                    using (Stream input = response.GetResponseStream())
                    using (FileStream output = File.Create(localFile))
                    {
                        byte[] data = new byte[8192];
                        long transferLength = 0;
                        int read;
                        while ((read = input.Read(data, 0, data.Length)) > 0)
                        {
                            output.Write(data, 0, read);
                            transferLength += read;
                            double seconds = (DateTime.Now - start).TotalSeconds;
                            long rate = seconds > 0 ? (long)(transferLength / 1024 / seconds) : 0;
                            RaiseProgressChanged(new ProgressChangedArgs(transferLength, rate));
                        }
                    }
                }

                RaiseFinished(new FinishedArgs(true, null, DateTime.Now - start));
            }
            catch (Exception ex)
            {
                RaiseFinished(new FinishedArgs(false, ex, DateTime.Now - start));
            }
        }
    }
}
