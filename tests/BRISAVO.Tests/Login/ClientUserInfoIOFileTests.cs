namespace BRISAVO.Tests.Login
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using MelreNia.BRISAVO.Client.Login.Common;
    using Xunit;

    /// <summary>
    /// The saved logins of the login window: UserData.dat in the program folder.
    /// </summary>
    [Collection("Common")]
    public class ClientUserInfoIOFileTests : IDisposable
    {
        private readonly string fileName = AppDomain.CurrentDomain.BaseDirectory + "UserData.dat";

        public ClientUserInfoIOFileTests()
        {
            WpfEnums.Provide();
            File.Delete(fileName);
        }

        public void Dispose()
        {
            File.Delete(fileName);
        }

        [Fact]
        public void TheSavedUsersReadBackTheSame()
        {
            var current = new LoginUserInfoList("current@example.com", "pa,ss", true, true, true);
            var others = new List<LoginUserInfoList>
            {
                new LoginUserInfoList("current@example.com", "old", false, false, null),
                new LoginUserInfoList("second", "secret", true, false, false),
                new LoginUserInfoList("third", "", false, false),
            };

            new ClientUserInfoIOFile().SetClientUserInfo(current, others);
            List<LoginUserInfoList> back = new ClientUserInfoIOFile().GetClientUserInfo();

            Assert.Equal(3, back.Count);
            AssertUser(back[0], "current@example.com", "pa,ss", true, true, true);
            AssertUser(back[1], "second", "secret", true, false, false);
            AssertUser(back[2], "third", "", false, false, null);
            Assert.DoesNotContain("current", File.ReadAllText(fileName));
        }

        [Fact]
        public void ADamagedFileGivesNoUsersAndIsWrittenAfresh()
        {
            File.WriteAllText(fileName, "this is not the saved users file");

            Assert.Null(new ClientUserInfoIOFile().GetClientUserInfo());

            new ClientUserInfoIOFile().SetClientUserInfo(new LoginUserInfoList("user", "pwd", true, false), null);
            List<LoginUserInfoList> back = new ClientUserInfoIOFile().GetClientUserInfo();
            Assert.Single(back);
            AssertUser(back[0], "user", "pwd", true, false, null);
        }

        /// <summary>
        /// Takes object: a test method whose signature names a type of the login library makes
        /// Mono load that library (whose windows it can't read) wherever this assembly's types are scanned.
        /// </summary>
        private static void AssertUser(object saved, string name, string password, bool rmb, bool auto, bool? quit)
        {
            var user = (LoginUserInfoList)saved;
            Assert.Equal(name, user.UserName);
            Assert.Equal(password, user.UserPassword);
            Assert.Equal(rmb, user.RmbPassword);
            Assert.Equal(auto, user.Automatic_login);
            Assert.Equal(quit, user.Quit_Alert);
        }
    }
}
