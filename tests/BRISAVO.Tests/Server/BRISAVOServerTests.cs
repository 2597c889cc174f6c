namespace BRISAVO.Tests.Server
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.ServiceModel;
    using System.Text;
    using BRISAVOServer;
    using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
    using Xunit;

    /// <summary>
    /// The server stand-in's hosts, opened here on a free loopback port over a copy of its data
    /// file; the client runs in its own application domain whose configuration file holds the
    /// client endpoints, as a program's App.config does.
    /// </summary>
    public class BRISAVOServerTests : IDisposable
    {
        private readonly List<ServiceHost> hosts;
        private readonly WcfClientDomain clientDomain = new WcfClientDomain(
            "BRISAVOService.svc BRISAVOService.IESEMT", "Passport.svc PassportService.IPassport", "PermissionService.svc PermissionService.IPermissionService");
        private readonly string dataFile;

        public BRISAVOServerTests()
        {
            dataFile = Path.Combine(Path.GetTempPath(), "brisavo-server-" + clientDomain.Port + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BRISAVOServer.data.xml"), dataFile, true);
            hosts = Program.Open(Store.Load(dataFile), clientDomain.BaseAddress);
        }

        [Fact]
        public void SignInAcceptsTheRightPasswordAndRefusesAWrongOne()
        {
            ClientSide client = CreateClient();

            string[] signedIn = client.SDTLoginValidate("demo", "demo2026");
            string[] refused = client.SDTLoginValidate("demo", "demo2027");
            string[] byEmail = client.SDTLoginValidate("demo@example.com", "demo2026");
            string[] mainWindow = client.LoginValidate("demo", "demo2026");
            string[] mainWindowRefused = client.LoginValidate("demo", "demo2027");

            Assert.Equal("True", signedIn[0]);
            Assert.Equal("6f1c2a3e-0d4b-4c8e-9a51-2b7e5d9c1a01", signedIn[1]);
            Assert.False(string.IsNullOrEmpty(signedIn[2]));
            Assert.Equal(new[] { "False", PassportService.WrongPassword }, new[] { refused[0], refused[3] });
            Assert.Equal(new[] { "True", "True", "False" }, new[] { byEmail[0], mainWindow[0], mainWindowRefused[0] });
        }

        [Fact]
        public void UserSettingFileRoundTripsThroughTheServerAndItsDataFile()
        {
            ClientSide client = CreateClient();
            byte[] settings = Encoding.UTF8.GetBytes("<ArrayOfV_LockKeywordsInfo />");

            byte[] downloaded = client.UploadThenDownloadSettings("demo", "demo2026", settings);

            Assert.Equal(settings, downloaded);
            Assert.Equal(settings, Store.Load(dataFile).Users[0].SettingFile);
        }

        [Fact]
        public void OperateRightFollowsTheSignedInUsersServedPermissions()
        {
            ClientSide client = CreateClient();

            Assert.Equal(new[] { true, false }, client.IsOperateEnable(new Guid("6f1c2a3e-0d4b-4c8e-9a51-2b7e5d9c1a01"), Guid.NewGuid()));
        }

        [Fact]
        public void AfterSignInTheClientLoadsTheUsersClients()
        {
            string[] clients = CreateClient().LoadClients("demo", "demo2026");

            Assert.Equal(new[] { "True", "0b6e4f1a-7c2d-4e9b-8a3f-5d1c2b3a4e01", "0b6e4f1a-7c2d-4e9b-8a3f-5d1c2b3a4e01 演示客户" }, clients);
        }

        public void Dispose()
        {
            clientDomain.Dispose();
            hosts.ForEach(h => h.Close());
            File.Delete(dataFile);
        }

        private ClientSide CreateClient()
        {
            return clientDomain.Create<ClientSide>();
        }

        /// <summary>The client program: signs in as ClientLogin.Logining does, then calls through BRISAVOReferences.</summary>
        public class ClientSide : MarshalByRefObject
        {
            public string[] SDTLoginValidate(string userName, string password)
            {
                var info = new BRISAVOReferences().PassportService.SDTLoginValidate(DESEncrypt(userName, "USERKEY0"), DESEncrypt(password, "PASSKEY0"), DateTime.Now);
                return new[] { info.IfLoginValid.ToString(), info.UserID, info.TokenID, info.Message };
            }

            /// <summary>MainWindow.Logining for a user name: its own keys, the LoginValidate call.</summary>
            public string[] LoginValidate(string userName, string password)
            {
                var info = new BRISAVOReferences().PassportService.LoginValidate(DESEncrypt(userName, "USERKEY1"), DESEncrypt(password, "PASSKEY2"), DateTime.Now);
                return new[] { info.IfLoginValid.ToString(), info.UserID, info.TokenID, info.Message };
            }

            public byte[] UploadThenDownloadSettings(string userName, string password, byte[] settings)
            {
                string[] info = SDTLoginValidate(userName, password);
                BRISAVOReferences.TokenId = info[2];
                Guid userId = new Guid(info[1]);
                if (!new BRISAVOReferences().BRISAVOService.UploadUserSettingFile(settings, userId))
                {
                    return null;
                }
                return new BRISAVOReferences().BRISAVOService.DownloadUserSettingFile(userId);
            }

            /// <summary>App.OnStartup after the login: UserInfo takes the user, then loads the user's clients (the first filing new accounts).</summary>
            public string[] LoadClients(string userName, string password)
            {
                var user = Melrenia.BRISAVO.Client.WPF.Common.UserInfo.Instance;
                user.UserID = new Guid(SDTLoginValidate(userName, password)[1]);
                user.LoadClients();
                var saved = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                return new[] { user.IsClientLoad.ToString(), saved.AppSettings.Settings["wcf_ClientID"].Value }
                    .Concat(user.ClientCollection.Select(c => c.ClientID + " " + c.ClientName)).ToArray();
            }

            /// <summary>Common's SEMRightService.IsOperateEnable for one signed-in user, then another.</summary>
            public bool[] IsOperateEnable(Guid first, Guid second)
            {
                Melrenia.BRISAVO.Client.WPF.Common.UserInfo.Instance.UserID = first;
                bool firstRight = Melrenia.BRISAVO.Client.WPF.Common.SEMRightService.Instance.IsOperateEnable;
                Melrenia.BRISAVO.Client.WPF.Common.UserInfo.Instance.UserID = second;
                return new[] { firstRight, Melrenia.BRISAVO.Client.WPF.Common.SEMRightService.Instance.IsOperateEnable };
            }

            /// <summary>ClientLogin.DESEncrypt: DES with the key as key and IV, UTF-8 text, Base64.</summary>
            private static string DESEncrypt(string text, string key)
            {
                using (var des = new DESCryptoServiceProvider { Key = Encoding.ASCII.GetBytes(key), IV = Encoding.ASCII.GetBytes(key) })
                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] bytes = Encoding.UTF8.GetBytes(text);
                        cs.Write(bytes, 0, bytes.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }
    }
}
