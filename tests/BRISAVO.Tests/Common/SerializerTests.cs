namespace BRISAVO.Tests.Common
{
    using System;
    using System.Net;
    using Melrenia.BRISAVO.Client.WPF.Common.Serialize;
    using Melrenia.BRISAVO.Client.WPF.Common.UserInfoIOFile;
    using Xunit;

    [Collection("Common")]
    public class SerializerTests
    {
        [Fact]
        public void ASavedLoginSurvivesTheRoundTrip()
        {
            var login = new LoginUserInfos("user1", "pa,ss", true, false, null);

            string text = Serializer.Serialize(login);
            LoginUserInfos back = Serializer.Deserialize<LoginUserInfos>(text);

            Assert.Equal("user1", back.UserName);
            Assert.Equal("pa,ss", back.UserPassword);
            Assert.True(back.RmbPassword);
            Assert.False(back.Automatic_login);
            Assert.Null(back.Quit_Alert);
        }

        [Fact]
        public void CloneObjectGivesAnEqualButSeparateCopy()
        {
            var login = new LoginUserInfos("user2", "secret", false, true, true);

            LoginUserInfos copy = Serializer.CloneObject(login);
            copy.UserName = "changed";

            Assert.Equal("user2", login.UserName);
            Assert.Equal("secret", copy.UserPassword);
            Assert.True(copy.Automatic_login);
            Assert.Equal(true, copy.Quit_Alert);
        }

        [Fact]
        public void CookiesSentAsTextComeBack()
        {
            var cookies = new CookieCollection { new Cookie("session", "abc123", "/", "localhost") };

            CookieCollection back = Serializer.Deserialize<CookieCollection>(Serializer.Serialize(cookies));

            Assert.Equal(1, back.Count);
            Assert.Equal("abc123", back["session"].Value);
        }
    }
}
