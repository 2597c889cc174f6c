namespace BRISAVO.Tests.AutoUpdater
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using Updater;
    using ICSharpCode.SharpZipLib.Zip;
    using Melrenia.BRISAVO.Client.AutoUpdater.Common;
    using Xunit;

    [Collection("Common")]
    public class UnZipFileTests
    {
        [Fact]
        public void RejectsAnEntryThatEscapesTheFolderAndStillFinishes()
        {
            string root = Path.Combine(Path.GetTempPath(), "brisavo-unzip-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            try
            {
                CommonInfo.ZipFile = Path.Combine(root, "MelreniaSEM_1.0.zip");
                CommonInfo.UnZipFolder = Path.Combine(root, "MelreniaSEM_1.0");
                using (var zip = new ZipOutputStream(File.Create(CommonInfo.ZipFile)))
                {
                    byte[] data = Encoding.UTF8.GetBytes("escape");
                    zip.PutNextEntry(new ZipEntry("../escape.txt"));
                    zip.Write(data, 0, data.Length);
                }

                var errors = new List<string>();
                FinishedArgs finished = null;
                var unZip = new UnZipFile();
                unZip.OnUnZipFileError += (s, e) => errors.Add(e.FileName);
                unZip.OnUnZipFileFinished += (s, e) => finished = e;
                unZip.DoUnZipFile();

                Assert.Equal(new[] { "../escape.txt" }, errors);
                Assert.False(File.Exists(Path.Combine(root, "escape.txt")));
                Assert.True(Directory.Exists(CommonInfo.UnZipFolder));
                Assert.True(finished.IsSuccess);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
