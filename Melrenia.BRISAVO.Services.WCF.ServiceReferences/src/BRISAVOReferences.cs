namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using BRISAVOClient = Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BRISAVOClient;
    using PassportClient = Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService.PassportClient;

    /// <summary>
    /// Hands out the clients of the product's services. Each client is built from the client
    /// endpoint that the running program's App.config names for its contract
    /// (<c>BRISAVOService.IESEMT</c>, <c>PassportService.IPassport</c>), and every call it makes
    /// carries the signed-in user's token in the <c>TokenId</c> message header.
    /// </summary>
    public class BRISAVOReferences
    {
        /// <summary>The name of the message header that carries the token.</summary>
        public const string TokenHeaderName = "TokenId";

        /// <summary>The namespace of the message header that carries the token.</summary>
        public const string TokenHeaderNamespace = "Melrenia.BRISAVO.Services.WCF.Contract";

        private BRISAVOClient brisavoService;

        private PassportClient passportService;

        /// <summary>
        /// Gets or sets the token that the passport service gave at sign-in; calls made before
        /// it is set carry no token.
        /// </summary>
        public static string TokenId { get; set; }

        /// <summary>
        /// Gets the client of the main service, created on first use.
        /// </summary>
        public BRISAVOClient BRISAVOService
        {
            get
            {
                if (this.brisavoService == null)
                {
                    this.brisavoService = new BRISAVOClient();
                    this.brisavoService.Endpoint.Behaviors.Add(new TokenBehavior());
                }

                return this.brisavoService;
            }
        }

        /// <summary>
        /// Gets the client of the sign-in service, created on first use.
        /// </summary>
        public PassportClient PassportService
        {
            get
            {
                if (this.passportService == null)
                {
                    this.passportService = new PassportClient();
                    this.passportService.Endpoint.Behaviors.Add(new TokenBehavior());
                }

                return this.passportService;
            }
        }

        /// <summary>
        /// Adds the token header to each request that a client sends.
        /// </summary>
        private class TokenBehavior : IEndpointBehavior, IClientMessageInspector
        {
            public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
            {
            }

            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
            {
                clientRuntime.MessageInspectors.Add(this);
            }

            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
            {
            }

            public void Validate(ServiceEndpoint endpoint)
            {
            }

            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                string token = TokenId;
                if (!string.IsNullOrEmpty(token))
                {
                    request.Headers.Add(MessageHeader.CreateHeader(TokenHeaderName, TokenHeaderNamespace, token));
                }

                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
            }
        }
    }
}
