namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Campaign", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels")]
    [System.ComponentModel.DataAnnotations.MetadataTypeAttribute(typeof(CampaignMetadata))]
    public class Campaign : EntityParent
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityReferenceOfAccount2E7D0WP8 AccountReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Account AccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long AccountIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<AdGroup> AdGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CampaignNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CampaignPeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<CampaignPeriod> CampaignPeriodsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CampaignStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CreatDateTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CreativeExpressionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double DailyBudgetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool JoinNetLeagueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double NetLeaguePriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OperationStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> SECampaignIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SearchEngine SearchEngineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityReferenceOfSearchEngine2E7D0WP8 SearchEngineReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SearchEngineIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> UpdateTimeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Account Account {
            get {
                return this.AccountField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountField, value) != true)) {
                    this.AccountField = value;
                    this.RaisePropertyChanged("Account");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long AccountID {
            get {
                return this.AccountIDField;
            }
            set {
                if ((this.AccountIDField.Equals(value) != true)) {
                    this.AccountIDField = value;
                    this.RaisePropertyChanged("AccountID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfAccount2E7D0WP8 AccountReference {
            get {
                return this.AccountReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountReferenceField, value) != true)) {
                    this.AccountReferenceField = value;
                    this.RaisePropertyChanged("AccountReference");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<AdGroup> AdGroup {
            get {
                return this.AdGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.AdGroupField, value) != true)) {
                    this.AdGroupField = value;
                    this.RaisePropertyChanged("AdGroup");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CampaignName {
            get {
                return this.CampaignNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CampaignNameField, value) != true)) {
                    this.CampaignNameField = value;
                    this.RaisePropertyChanged("CampaignName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CampaignPeriod {
            get {
                return this.CampaignPeriodField;
            }
            set {
                if ((this.CampaignPeriodField.Equals(value) != true)) {
                    this.CampaignPeriodField = value;
                    this.RaisePropertyChanged("CampaignPeriod");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<CampaignPeriod> CampaignPeriods {
            get {
                return this.CampaignPeriodsField;
            }
            set {
                if ((object.ReferenceEquals(this.CampaignPeriodsField, value) != true)) {
                    this.CampaignPeriodsField = value;
                    this.RaisePropertyChanged("CampaignPeriods");
                }
            }
        }

        public bool IsCampaignPeriodLoad { get; set; }

        public bool IsCampaignRegionLoad { get; set; }

        public bool IsCampaignIpExcluedLoad { get; set; }

        public bool IsCampaignDenyKeywordLoad { get; set; }

        /// <summary>
        ///  添加属性通知引用变量
        /// </summary>
        public System.ComponentModel.PropertyChangedEventHandler
           PropertyChangedEventHandlerRef { get; set; }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CampaignState {
            get {
                return this.CampaignStateField;
            }
            set {
                if ((this.CampaignStateField.Equals(value) != true)) {
                    this.CampaignStateField = value;
                    this.RaisePropertyChanged("CampaignState");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreatDateTime {
            get {
                return this.CreatDateTimeField;
            }
            set {
                if ((this.CreatDateTimeField.Equals(value) != true)) {
                    this.CreatDateTimeField = value;
                    this.RaisePropertyChanged("CreatDateTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CreativeExpression {
            get {
                return this.CreativeExpressionField;
            }
            set {
                if ((this.CreativeExpressionField.Equals(value) != true)) {
                    this.CreativeExpressionField = value;
                    this.RaisePropertyChanged("CreativeExpression");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double DailyBudget {
            get {
                return this.DailyBudgetField;
            }
            set {
                if ((this.DailyBudgetField.Equals(value) != true)) {
                    this.DailyBudgetField = value;
                    this.RaisePropertyChanged("DailyBudget");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnable {
            get {
                return this.IsEnableField;
            }
            set {
                if ((this.IsEnableField.Equals(value) != true)) {
                    this.IsEnableField = value;
                    this.RaisePropertyChanged("IsEnable");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool JoinNetLeague {
            get {
                return this.JoinNetLeagueField;
            }
            set {
                if ((this.JoinNetLeagueField.Equals(value) != true)) {
                    this.JoinNetLeagueField = value;
                    this.RaisePropertyChanged("JoinNetLeague");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double NetLeaguePrice {
            get {
                return this.NetLeaguePriceField;
            }
            set {
                if ((this.NetLeaguePriceField.Equals(value) != true)) {
                    this.NetLeaguePriceField = value;
                    this.RaisePropertyChanged("NetLeaguePrice");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int OperationStatus {
            get {
                return this.OperationStatusField;
            }
            set {
                if ((this.OperationStatusField.Equals(value) != true)) {
                    this.OperationStatusField = value;
                    this.RaisePropertyChanged("OperationStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> SECampaignID {
            get {
                return this.SECampaignIDField;
            }
            set {
                if ((this.SECampaignIDField.Equals(value) != true)) {
                    this.SECampaignIDField = value;
                    this.RaisePropertyChanged("SECampaignID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SearchEngine SearchEngine {
            get {
                return this.SearchEngineField;
            }
            set {
                if ((object.ReferenceEquals(this.SearchEngineField, value) != true)) {
                    this.SearchEngineField = value;
                    this.RaisePropertyChanged("SearchEngine");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfSearchEngine2E7D0WP8 SearchEngineReference {
            get {
                return this.SearchEngineReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.SearchEngineReferenceField, value) != true)) {
                    this.SearchEngineReferenceField = value;
                    this.RaisePropertyChanged("SearchEngineReference");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SearchEngineID {
            get {
                return this.SearchEngineIDField;
            }
            set {
                if ((this.SearchEngineIDField.Equals(value) != true)) {
                    this.SearchEngineIDField = value;
                    this.RaisePropertyChanged("SearchEngineID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> UpdateTime {
            get {
                return this.UpdateTimeField;
            }
            set {
                if ((this.UpdateTimeField.Equals(value) != true)) {
                    this.UpdateTimeField = value;
                    this.RaisePropertyChanged("UpdateTime");
                }
            }
        }
    }
}
