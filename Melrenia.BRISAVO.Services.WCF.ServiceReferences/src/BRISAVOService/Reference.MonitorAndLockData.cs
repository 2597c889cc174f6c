namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IPMonitorDataForKeyWord", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.SerializableAttribute()]
    public partial class IPMonitorDataForKeyWord : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IPAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IcookieField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime InitDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SEAccountIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SEKeyWordIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SEKeyWordNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceURIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string User_AgentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> VisitCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> VisitDateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> VisitDateTimeBySecondField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitorRemoteAddressField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Host {
            get {
                return this.HostField;
            }
            set {
                if ((object.ReferenceEquals(this.HostField, value) != true)) {
                    this.HostField = value;
                    this.RaisePropertyChanged("Host");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IPAddress {
            get {
                return this.IPAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.IPAddressField, value) != true)) {
                    this.IPAddressField = value;
                    this.RaisePropertyChanged("IPAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Icookie {
            get {
                return this.IcookieField;
            }
            set {
                if ((object.ReferenceEquals(this.IcookieField, value) != true)) {
                    this.IcookieField = value;
                    this.RaisePropertyChanged("Icookie");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime InitDate {
            get {
                return this.InitDateField;
            }
            set {
                if ((this.InitDateField.Equals(value) != true)) {
                    this.InitDateField = value;
                    this.RaisePropertyChanged("InitDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SEAccountID {
            get {
                return this.SEAccountIDField;
            }
            set {
                if ((this.SEAccountIDField.Equals(value) != true)) {
                    this.SEAccountIDField = value;
                    this.RaisePropertyChanged("SEAccountID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SEKeyWordID {
            get {
                return this.SEKeyWordIDField;
            }
            set {
                if ((this.SEKeyWordIDField.Equals(value) != true)) {
                    this.SEKeyWordIDField = value;
                    this.RaisePropertyChanged("SEKeyWordID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SEKeyWordName {
            get {
                return this.SEKeyWordNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SEKeyWordNameField, value) != true)) {
                    this.SEKeyWordNameField = value;
                    this.RaisePropertyChanged("SEKeyWordName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceURI {
            get {
                return this.SourceURIField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceURIField, value) != true)) {
                    this.SourceURIField = value;
                    this.RaisePropertyChanged("SourceURI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User_Agent {
            get {
                return this.User_AgentField;
            }
            set {
                if ((object.ReferenceEquals(this.User_AgentField, value) != true)) {
                    this.User_AgentField = value;
                    this.RaisePropertyChanged("User_Agent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> VisitCount {
            get {
                return this.VisitCountField;
            }
            set {
                if ((this.VisitCountField.Equals(value) != true)) {
                    this.VisitCountField = value;
                    this.RaisePropertyChanged("VisitCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> VisitDateTime {
            get {
                return this.VisitDateTimeField;
            }
            set {
                if ((this.VisitDateTimeField.Equals(value) != true)) {
                    this.VisitDateTimeField = value;
                    this.RaisePropertyChanged("VisitDateTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> VisitDateTimeBySecond {
            get {
                return this.VisitDateTimeBySecondField;
            }
            set {
                if ((this.VisitDateTimeBySecondField.Equals(value) != true)) {
                    this.VisitDateTimeBySecondField = value;
                    this.RaisePropertyChanged("VisitDateTimeBySecond");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisitURL {
            get {
                return this.VisitURLField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitURLField, value) != true)) {
                    this.VisitURLField = value;
                    this.RaisePropertyChanged("VisitURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisitorRemoteAddress {
            get {
                return this.VisitorRemoteAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitorRemoteAddressField, value) != true)) {
                    this.VisitorRemoteAddressField = value;
                    this.RaisePropertyChanged("VisitorRemoteAddress");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MonitorKeyWordInfo", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.SerializableAttribute()]
    public partial class MonitorKeyWordInfo : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> SEAccountIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SEKeyWordIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SEKeywordNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> SEAccountID {
            get {
                return this.SEAccountIDField;
            }
            set {
                if ((this.SEAccountIDField.Equals(value) != true)) {
                    this.SEAccountIDField = value;
                    this.RaisePropertyChanged("SEAccountID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SEKeyWordID {
            get {
                return this.SEKeyWordIDField;
            }
            set {
                if ((this.SEKeyWordIDField.Equals(value) != true)) {
                    this.SEKeyWordIDField = value;
                    this.RaisePropertyChanged("SEKeyWordID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SEKeywordName {
            get {
                return this.SEKeywordNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SEKeywordNameField, value) != true)) {
                    this.SEKeywordNameField = value;
                    this.RaisePropertyChanged("SEKeywordName");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RankKeyWordDictionary", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.SerializableAttribute()]
    public partial class RankKeyWordDictionary : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key {
            get {
                return this.KeyField;
            }
            set {
                if ((object.ReferenceEquals(this.KeyField, value) != true)) {
                    this.KeyField = value;
                    this.RaisePropertyChanged("Key");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountLockKeywordData", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.SerializableAttribute()]
    public partial class AccountLockKeywordData : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> RankDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> SEAccontIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> SEKeyWordIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SEKeyWordNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> RankDate {
            get {
                return this.RankDateField;
            }
            set {
                if ((this.RankDateField.Equals(value) != true)) {
                    this.RankDateField = value;
                    this.RaisePropertyChanged("RankDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> SEAccontID {
            get {
                return this.SEAccontIDField;
            }
            set {
                if ((this.SEAccontIDField.Equals(value) != true)) {
                    this.SEAccontIDField = value;
                    this.RaisePropertyChanged("SEAccontID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> SEKeyWordID {
            get {
                return this.SEKeyWordIDField;
            }
            set {
                if ((this.SEKeyWordIDField.Equals(value) != true)) {
                    this.SEKeyWordIDField = value;
                    this.RaisePropertyChanged("SEKeyWordID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SEKeyWordName {
            get {
                return this.SEKeyWordNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SEKeyWordNameField, value) != true)) {
                    this.SEKeyWordNameField = value;
                    this.RaisePropertyChanged("SEKeyWordName");
                }
            }
        }
    }
}
