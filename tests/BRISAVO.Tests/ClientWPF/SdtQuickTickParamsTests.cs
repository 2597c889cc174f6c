namespace BRISAVO.Tests.ClientWPF
{
    using System;
    using System.IO;
    using Melrenia.BRISAVO.Client.WPF;
    using Xunit;

    /// <summary>
    /// The quick-tick hand-over of the client: a second instance saves the tick it was started
    /// with (quickTick.txt in the program folder) and the running one reads it back.
    /// </summary>
    [Collection("Common")]
    public class SdtQuickTickParamsTests : IDisposable
    {
        public SdtQuickTickParamsTests()
        {
            File.Delete(SdtQuickTickParams.SdtQuickTickFilePath);
        }

        public void Dispose()
        {
            File.Delete(SdtQuickTickParams.SdtQuickTickFilePath);
        }

        [Fact]
        public void TheSavedTickIsReadBack()
        {
            SdtQuickTickParams.SaveTickModel(new SdtQuickModel { TickEnum = "Keyword", TickId = "鲜花 快递" });

            SdtQuickModel tick = SdtQuickTickParams.GetTickModel();

            Assert.Equal("Keyword", tick.TickEnum);
            Assert.Equal("鲜花 快递", tick.TickId);
        }
    }
}
