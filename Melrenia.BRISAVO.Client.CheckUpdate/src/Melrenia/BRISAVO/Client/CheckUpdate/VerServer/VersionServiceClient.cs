namespace Melrenia.BRISAVO.Client.CheckUpdate.VerServer {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class VersionServiceClient : System.ServiceModel.ClientBase<IVersionService>, IVersionService {
        
        public VersionServiceClient() {
        }
        
        public VersionServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public VersionServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VersionServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VersionServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Collections.Generic.List<string> GetVersionInfo() {
            return base.Channel.GetVersionInfo();
        }
        
        public string GetSDTServer() {
            return base.Channel.GetSDTServer();
        }
        
        public void SetSDTUpdateTime(System.Guid UserID, byte flag) {
            base.Channel.SetSDTUpdateTime(UserID, flag);
        }
    }
}
