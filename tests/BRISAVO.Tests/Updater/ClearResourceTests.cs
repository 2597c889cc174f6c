namespace BRISAVO.Tests.AutoUpdater
{
    using System;
    using System.IO;
    using Updater;
    using Melrenia.BRISAVO.Client.AutoUpdater.Common;
    using Xunit;

    [Collection("Common")]
    public class ClearResourceTests
    {
        [Fact]
        public void RemovesThePackageAndTheUpdateFolder()
        {
            // The folders as the updater sets them: the backup folder is the unpacked one.
            CommonInfo.UpdateFolder = Path.Combine(Path.GetTempPath(), "brisavo-update-" + Guid.NewGuid().ToString("N"));
            CommonInfo.ZipFile = Path.Combine(CommonInfo.UpdateFolder, "MelreniaSEM_1.0.zip");
            CommonInfo.UnZipFolder = Path.Combine(CommonInfo.UpdateFolder, "MelreniaSEM_1.0");
            CommonInfo.BackUpFolder = CommonInfo.UnZipFolder;
            Directory.CreateDirectory(CommonInfo.UnZipFolder);
            File.WriteAllText(CommonInfo.ZipFile, "zip");
            File.WriteAllText(Path.Combine(CommonInfo.UnZipFolder, "a.dll"), "dll");

            FinishedArgs finished = null;
            var clear = new ClearResource();
            clear.OnClearFileFinished += (s, e) => finished = e;
            clear.DoClear();

            Assert.True(finished.IsSuccess);
            Assert.False(Directory.Exists(CommonInfo.UpdateFolder));
        }
    }
}
