namespace Melrenia.BRISAVO.ClientRankingLock.KeywordSvc {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KeywordInfo", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.Services.KeywordService."+
        "Model")]
    [System.SerializableAttribute()]
    public partial class KeywordInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BindingInfo[] BindingInfosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Melrenia.BRISAVO.ClientRankingLock.KeywordSvc.KeywordResult[] KeywordResultsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BindingInfo[] BindingInfos {
            get {
                return this.BindingInfosField;
            }
            set {
                this.BindingInfosField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Melrenia.BRISAVO.ClientRankingLock.KeywordSvc.KeywordResult[] KeywordResults {
            get {
                return this.KeywordResultsField;
            }
            set {
                this.KeywordResultsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="KeywordSvc.IUploadKeyword")]
    public interface IUploadKeyword {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUploadKeyword/UploadKeywords", ReplyAction="http://tempuri.org/IUploadKeyword/UploadKeywordsResponse")]
        void UploadKeywords(Melrenia.BRISAVO.ClientRankingLock.KeywordSvc.KeywordInfo info);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IUploadKeyword/UploadKeywords", ReplyAction="http://tempuri.org/IUploadKeyword/UploadKeywordsResponse")]
        System.IAsyncResult BeginUploadKeywords(Melrenia.BRISAVO.ClientRankingLock.KeywordSvc.KeywordInfo info, System.AsyncCallback callback, object asyncState);
        
        void EndUploadKeywords(System.IAsyncResult result);
    }
    
    public interface IUploadKeywordChannel : Melrenia.BRISAVO.ClientRankingLock.KeywordSvc.IUploadKeyword, System.ServiceModel.IClientChannel {
    }
}
