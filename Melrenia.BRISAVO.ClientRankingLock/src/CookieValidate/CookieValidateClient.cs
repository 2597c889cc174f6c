namespace Melrenia.BRISAVO.ClientRankingLock.CookieValidate {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ICookieValidateChannel : System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CookieValidateClient : System.ServiceModel.ClientBase<ICookieValidate>, ICookieValidate {
        
        public CookieValidateClient() {
        }
        
        public CookieValidateClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CookieValidateClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CookieValidateClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CookieValidateClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool ValidateCookie(string cookieStr, long seaccountid) {
            return base.Channel.ValidateCookie(cookieStr, seaccountid);
        }
    }
}
