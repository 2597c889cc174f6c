namespace BRISAVO.Tests.Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.ServiceModel;
    using Melrenia.BRISAVO.Client.WPF.Common;
    using Xunit;

    /// <summary>
    /// After the login the client loads the signed-in user's clients from the passport service
    /// (hosted here on 127.0.0.1 with the server's contract: a Dictionary of client id and name),
    /// for the fee notice and the account downloads.
    /// </summary>
    public class UserInfoClientsTests
    {
        private static readonly Guid UserId = Guid.NewGuid();
        private static readonly Guid FirstClient = Guid.NewGuid();
        private static readonly Guid SecondClient = Guid.NewGuid();

        [Fact]
        public void LoadClientsFillsTheSignedInUsersClients()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string address = "http://127.0.0.1:" + port + "/Passport.svc";
            var host = new ServiceHost(typeof(PassportService));
            host.AddServiceEndpoint(typeof(IPassportServer), new BasicHttpBinding(), address);
            host.Open();
            string configFile = Path.Combine(Path.GetTempPath(), "brisavo-passport-" + port + ".config");
            File.WriteAllText(configFile,
@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <system.serviceModel>
    <client>
      <endpoint address=""" + address + @""" binding=""basicHttpBinding"" contract=""PassportService.IPassport"" name=""BasicHttpBinding_IPassport"" />
    </client>
  </system.serviceModel>
</configuration>");
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configFile };
            AppDomain client = AppDomain.CreateDomain("client", null, setup);
            try
            {
                var side = (ClientSide)client.CreateInstanceAndUnwrap(typeof(ClientSide).Assembly.FullName, typeof(ClientSide).FullName);

                string[] clients = side.LoadClients(UserId);

                Assert.Equal(new[] { "True", FirstClient + " 北京分公司", SecondClient + " 上海分公司" }, clients);
            }
            finally
            {
                AppDomain.Unload(client);
                host.Close();
                File.Delete(configFile);
            }
        }

        /// <summary>The client program: the login has filled UserInfo.</summary>
        public class ClientSide : MarshalByRefObject
        {
            public string[] LoadClients(Guid userId)
            {
                UserInfo.Instance.UserID = userId;
                UserInfo.Instance.LoadClients();
                return new[] { UserInfo.Instance.IsClientLoad.ToString() }
                    .Concat(UserInfo.Instance.ClientCollection.Select(c => c.ClientID + " " + c.ClientName)).ToArray();
            }
        }

        [ServiceContract(Name = "IPassport")]
        public interface IPassportServer
        {
            [OperationContract]
            Dictionary<Guid, string> GetClientInfoByUserID(string UserID);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class PassportService : IPassportServer
        {
            public Dictionary<Guid, string> GetClientInfoByUserID(string UserID)
            {
                var clients = new Dictionary<Guid, string>();
                if (UserID == UserId.ToString())
                {
                    clients.Add(FirstClient, "北京分公司");
                    clients.Add(SecondClient, "上海分公司");
                }
                return clients;
            }
        }
    }
}
