namespace BRISAVO.Tests.Wcf
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Threading;
    using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
    using Xunit;

    /// <summary>
    /// Calls made through BRISAVOReferences reach a service hosted here on 127.0.0.1 with the
    /// contract the server publishes (its names, actions and data contracts written out here), so
    /// a client contract that no longer fits the server fails. The client runs in its own
    /// application domain whose configuration file holds the client endpoints, as a program's
    /// App.config does.
    /// </summary>
    public class BRISAVOReferencesTests : IDisposable
    {
        private const string Actions = "Melrenia.BRISAVO.Services.WCF.Contract.IESEMT/";

        private readonly ServiceHost host;
        private readonly WcfClientDomain clientDomain = new WcfClientDomain("BRISAVOService.svc BRISAVOService.IESEMT", "Passport.svc PassportService.IPassport");

        public BRISAVOReferencesTests()
        {
            host = new ServiceHost(typeof(ESEMTService), new Uri(clientDomain.BaseAddress));
            host.AddServiceEndpoint(typeof(IESEMTServer), new BasicHttpBinding(), "BRISAVOService.svc");
            host.Open();
        }

        [Fact]
        public void SyncCallCarriesArgumentsAndTokenAndReturnsTheAnswer()
        {
            ClientSide client = CreateClient();
            Guid userId = Guid.NewGuid();

            string[] answer = client.FromSEMUpdateToSDT("token-17", userId, 13);

            Assert.Equal("True", answer[0]);
            Assert.Equal(userId + "/13/token-17", answer[1]);
        }

        [Fact]
        public void AsyncCallRaisesItsCompletedEventWithTheAnswer()
        {
            ClientSide client = CreateClient();

            Assert.Equal("monitor-code-42", client.GetMonitorCodeAsync(42));
        }

        public void Dispose()
        {
            clientDomain.Dispose();
            host.Close();
        }

        private ClientSide CreateClient()
        {
            return clientDomain.Create<ClientSide>();
        }

        /// <summary>The client program: it uses only what the callers use.</summary>
        public class ClientSide : MarshalByRefObject
        {
            public string[] FromSEMUpdateToSDT(string token, Guid userId, short sysType)
            {
                BRISAVOReferences.TokenId = token;
                var result = new BRISAVOReferences().BRISAVOService.FromSEMUpdateToSDT(userId, sysType);
                return new[] { result.IfOk.ToString(), result.ErrorMessage };
            }

            public string GetMonitorCodeAsync(long seAccountId)
            {
                var client = new BRISAVOReferences().BRISAVOService;
                string code = null;
                Exception error = null;
                using (var done = new ManualResetEvent(false))
                {
                    client.GetMonitorCodeCompleted += (sender, e) =>
                    {
                        error = e.Error;
                        code = e.Error == null ? e.Result : null;
                        done.Set();
                    };
                    client.GetMonitorCodeAsync(seAccountId);
                    if (!done.WaitOne(TimeSpan.FromSeconds(30)))
                    {
                        throw new TimeoutException("GetMonitorCodeCompleted was not raised.");
                    }
                }

                if (error != null)
                {
                    throw new InvalidOperationException(error.ToString());
                }

                return code;
            }
        }

        [ServiceContract(Name = "IESEMT")]
        public interface IESEMTServer
        {
            [OperationContract(Action = Actions + "FromSEMUpdateToSDT", ReplyAction = Actions + "FromSEMUpdateToSDTResponse")]
            ServerOperationResult FromSEMUpdateToSDT(Guid userID, short sysType);

            [OperationContract(Action = Actions + "GetMonitorCode", ReplyAction = Actions + "GetMonitorCodeResponse")]
            string GetMonitorCode(long SEAccountID);
        }

        [DataContract(Name = "OperationResult", Namespace = "http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels")]
        public class ServerOperationResult
        {
            [DataMember]
            public string ErrorMessage { get; set; }

            [DataMember]
            public bool IfOk { get; set; }
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        public class ESEMTService : IESEMTServer
        {
            public ServerOperationResult FromSEMUpdateToSDT(Guid userID, short sysType)
            {
                var headers = OperationContext.Current.IncomingMessageHeaders;
                int index = headers.FindHeader(BRISAVOReferences.TokenHeaderName, BRISAVOReferences.TokenHeaderNamespace);
                string token = index < 0 ? "(none)" : headers.GetHeader<string>(index);
                return new ServerOperationResult { IfOk = true, ErrorMessage = userID + "/" + sysType + "/" + token };
            }

            public string GetMonitorCode(long SEAccountID)
            {
                return "monitor-code-" + SEAccountID;
            }
        }
    }
}
