namespace BRISAVO.Tests.MainMenu
{
    using Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels;
    using Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService;
    using Xunit;

    /// <summary>
    /// The profile the user-info dialog edits: loaded from the passport service's user info, put
    /// back by ResetInfo, checked by Validate.
    /// </summary>
    [Collection("Common")]
    public class UserInfoEntityTests
    {
        private static LoginUserInfo Loaded()
        {
            return new LoginUserInfo
            {
                UserName = "user1",
                Password = "secret",
                PasswordQuestion = "城市?",
                PasswordAnswer = "北京",
                Email = "user1@example.com"
            };
        }

        [Fact]
        public void ResetInfoPutsBackTheLoadedValues()
        {
            var entity = new UserInfoEntity();
            entity.SetInfo(Loaded());
            entity.Email = "other@example.com";
            entity.Password = "changed";

            entity.ResetInfo();

            Assert.Equal("user1@example.com", entity.Email);
            Assert.Equal("secret", entity.Password);
            Assert.Equal("城市?", entity.PasswordQuestionEntity.Text);
            Assert.NotEqual("0", entity.PasswordQuestionEntity.Value);
        }

        [Fact]
        public void AProfileWithoutAQuestionHasNoneChosenUntilOneIsTyped()
        {
            var info = Loaded();
            info.PasswordQuestion = null;
            var entity = new UserInfoEntity();

            entity.SetInfo(info);

            Assert.Equal("0", entity.PasswordQuestionEntity.Value);

            // The question the dialog's box takes is the one chosen, so the save may go on.
            entity.PasswordQuestion = "城市?";
            Assert.Equal("城市?", entity.PasswordQuestionEntity.Text);
            Assert.NotEqual("0", entity.PasswordQuestionEntity.Value);
        }

        [Fact]
        public void ValidateReportsTheWrongFieldsAndClearsThemWhenRight()
        {
            var entity = new UserInfoEntity();
            entity.SetInfo(Loaded());
            entity.Email = "not-an-address";
            entity.PasswordAnswer = "";

            Assert.False(entity.Validate());
            Assert.NotNull(entity["Email"]);
            Assert.NotNull(entity["PasswordAnswer"]);
            Assert.Null(entity["Password"]);

            entity.Email = "user1@example.com";
            entity.PasswordAnswer = "北京";
            Assert.True(entity.Validate());
            Assert.Null(entity["Email"]);
            Assert.Equal(string.Empty, entity.Error);
        }
    }
}
