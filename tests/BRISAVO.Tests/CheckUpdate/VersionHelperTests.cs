namespace BRISAVO.Tests.CheckUpdate
{
    using Updater;
    using Xunit;

    public class VersionHelperTests
    {
        [Fact]
        public void NeedsAnUpdateOnlyBelowTheNewestVersion()
        {
            Assert.True(VersionHelper.NeedUpdate("1.2.9", "1.10.0"));
            Assert.False(VersionHelper.NeedUpdate("1.10.0", "1.10.0"));
            Assert.False(VersionHelper.NeedUpdate("1.2.0", "1.2"));
            Assert.True(VersionHelper.NeedUpdate("1.2", "1.2.0"));
            Assert.False(VersionHelper.NeedUpdate("1.0", null));
        }

        [Fact]
        public void CanUpdateFromTheLowestVersionUp()
        {
            Assert.True(VersionHelper.CanUpdate("2.0.1", "2.0.1"));
            Assert.True(VersionHelper.CanUpdate("2.1", "2.0.9"));
            Assert.False(VersionHelper.CanUpdate("1.9.9", "2.0"));
            Assert.False(VersionHelper.CanUpdate("1.2", "1.2.0"));
            Assert.True(VersionHelper.CanUpdate("0.1", null));
        }
    }
}
