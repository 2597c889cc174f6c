namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    /// <summary>
    /// 考核任务、关键词
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountCheckResults", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class AccountCheckResults : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AccountCheckKey AccountCheckKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfAccountCheckKey2E7D0WP8 AccountCheckKeyReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> AccountIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> InitDateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> KeyIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> OpdateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ResultIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ResultValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccountCheckKey AccountCheckKey {
            get {
                return this.AccountCheckKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountCheckKeyField, value) != true)) {
                    this.AccountCheckKeyField = value;
                    this.RaisePropertyChanged("AccountCheckKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfAccountCheckKey2E7D0WP8 AccountCheckKeyReference {
            get {
                return this.AccountCheckKeyReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountCheckKeyReferenceField, value) != true)) {
                    this.AccountCheckKeyReferenceField = value;
                    this.RaisePropertyChanged("AccountCheckKeyReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> AccountID {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InitDateTime {
            get {
                return this.InitDateTimeField;
            }
            set {
                if ((this.InitDateTimeField.Equals(value) != true)) {
                    this.InitDateTimeField = value;
                    this.RaisePropertyChanged("InitDateTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> KeyID {
            get {
                return this.KeyIDField;
            }
            set {
                if ((this.KeyIDField.Equals(value) != true)) {
                    this.KeyIDField = value;
                    this.RaisePropertyChanged("KeyID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Opdate {
            get {
                return this.OpdateField;
            }
            set {
                if ((this.OpdateField.Equals(value) != true)) {
                    this.OpdateField = value;
                    this.RaisePropertyChanged("Opdate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ResultID {
            get {
                return this.ResultIDField;
            }
            set {
                if ((this.ResultIDField.Equals(value) != true)) {
                    this.ResultIDField = value;
                    this.RaisePropertyChanged("ResultID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> ResultValue {
            get {
                return this.ResultValueField;
            }
            set {
                if ((this.ResultValueField.Equals(value) != true)) {
                    this.ResultValueField = value;
                    this.RaisePropertyChanged("ResultValue");
                }
            }
        }
    }
    
    /// <summary>
    /// 考核任务、关键词
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountCheckKey", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class AccountCheckKey : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<AccountCheckResults> AccountCheckResultsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<AccountCheckWeights> AccountCheckWeightsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescribeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long KeyIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeyNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> KeyParentIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<AccountCheckResults> AccountCheckResults {
            get {
                return this.AccountCheckResultsField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountCheckResultsField, value) != true)) {
                    this.AccountCheckResultsField = value;
                    this.RaisePropertyChanged("AccountCheckResults");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<AccountCheckWeights> AccountCheckWeights {
            get {
                return this.AccountCheckWeightsField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountCheckWeightsField, value) != true)) {
                    this.AccountCheckWeightsField = value;
                    this.RaisePropertyChanged("AccountCheckWeights");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Describe {
            get {
                return this.DescribeField;
            }
            set {
                if ((object.ReferenceEquals(this.DescribeField, value) != true)) {
                    this.DescribeField = value;
                    this.RaisePropertyChanged("Describe");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long KeyID {
            get {
                return this.KeyIDField;
            }
            set {
                if ((this.KeyIDField.Equals(value) != true)) {
                    this.KeyIDField = value;
                    this.RaisePropertyChanged("KeyID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeyName {
            get {
                return this.KeyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.KeyNameField, value) != true)) {
                    this.KeyNameField = value;
                    this.RaisePropertyChanged("KeyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> KeyParentID {
            get {
                return this.KeyParentIDField;
            }
            set {
                if ((this.KeyParentIDField.Equals(value) != true)) {
                    this.KeyParentIDField = value;
                    this.RaisePropertyChanged("KeyParentID");
                }
            }
        }
    }
    
    /// <summary>
    /// 考核任务、关键词
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountCheckWeights", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class AccountCheckWeights : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AccountCheckKey AccountCheckKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfAccountCheckKey2E7D0WP8 AccountCheckKeyReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IndustryIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long KeyIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> WeightField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccountCheckKey AccountCheckKey {
            get {
                return this.AccountCheckKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountCheckKeyField, value) != true)) {
                    this.AccountCheckKeyField = value;
                    this.RaisePropertyChanged("AccountCheckKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfAccountCheckKey2E7D0WP8 AccountCheckKeyReference {
            get {
                return this.AccountCheckKeyReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountCheckKeyReferenceField, value) != true)) {
                    this.AccountCheckKeyReferenceField = value;
                    this.RaisePropertyChanged("AccountCheckKeyReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IndustryID {
            get {
                return this.IndustryIDField;
            }
            set {
                if ((this.IndustryIDField.Equals(value) != true)) {
                    this.IndustryIDField = value;
                    this.RaisePropertyChanged("IndustryID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long KeyID {
            get {
                return this.KeyIDField;
            }
            set {
                if ((this.KeyIDField.Equals(value) != true)) {
                    this.KeyIDField = value;
                    this.RaisePropertyChanged("KeyID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Weight {
            get {
                return this.WeightField;
            }
            set {
                if ((this.WeightField.Equals(value) != true)) {
                    this.WeightField = value;
                    this.RaisePropertyChanged("Weight");
                }
            }
        }
    }
    
    /// <summary>
    /// 账户每日关键词数据 视图
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="V_AcountKeywordResultData", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class V_AcountKeywordResultData : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long AccountIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> AveRankingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ClickField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal IPNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ImpressionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long NewVisitorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long NewVisitorPageViewsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PageViewsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ResidenceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ScheduleDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ScoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TotalVisitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double VisitDepthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long VisitorsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double costField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> AveRanking {
            get {
                return this.AveRankingField;
            }
            set {
                if ((this.AveRankingField.Equals(value) != true)) {
                    this.AveRankingField = value;
                    this.RaisePropertyChanged("AveRanking");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Click {
            get {
                return this.ClickField;
            }
            set {
                if ((this.ClickField.Equals(value) != true)) {
                    this.ClickField = value;
                    this.RaisePropertyChanged("Click");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal IPNum {
            get {
                return this.IPNumField;
            }
            set {
                if ((this.IPNumField.Equals(value) != true)) {
                    this.IPNumField = value;
                    this.RaisePropertyChanged("IPNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Impression {
            get {
                return this.ImpressionField;
            }
            set {
                if ((this.ImpressionField.Equals(value) != true)) {
                    this.ImpressionField = value;
                    this.RaisePropertyChanged("Impression");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long NewVisitor {
            get {
                return this.NewVisitorField;
            }
            set {
                if ((this.NewVisitorField.Equals(value) != true)) {
                    this.NewVisitorField = value;
                    this.RaisePropertyChanged("NewVisitor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long NewVisitorPageViews {
            get {
                return this.NewVisitorPageViewsField;
            }
            set {
                if ((this.NewVisitorPageViewsField.Equals(value) != true)) {
                    this.NewVisitorPageViewsField = value;
                    this.RaisePropertyChanged("NewVisitorPageViews");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PageViews {
            get {
                return this.PageViewsField;
            }
            set {
                if ((this.PageViewsField.Equals(value) != true)) {
                    this.PageViewsField = value;
                    this.RaisePropertyChanged("PageViews");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResidenceTime {
            get {
                return this.ResidenceTimeField;
            }
            set {
                if ((this.ResidenceTimeField.Equals(value) != true)) {
                    this.ResidenceTimeField = value;
                    this.RaisePropertyChanged("ResidenceTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ScheduleDate {
            get {
                return this.ScheduleDateField;
            }
            set {
                if ((this.ScheduleDateField.Equals(value) != true)) {
                    this.ScheduleDateField = value;
                    this.RaisePropertyChanged("ScheduleDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Score {
            get {
                return this.ScoreField;
            }
            set {
                if ((this.ScoreField.Equals(value) != true)) {
                    this.ScoreField = value;
                    this.RaisePropertyChanged("Score");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalVisits {
            get {
                return this.TotalVisitsField;
            }
            set {
                if ((this.TotalVisitsField.Equals(value) != true)) {
                    this.TotalVisitsField = value;
                    this.RaisePropertyChanged("TotalVisits");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double VisitDepth {
            get {
                return this.VisitDepthField;
            }
            set {
                if ((this.VisitDepthField.Equals(value) != true)) {
                    this.VisitDepthField = value;
                    this.RaisePropertyChanged("VisitDepth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Visitors {
            get {
                return this.VisitorsField;
            }
            set {
                if ((this.VisitorsField.Equals(value) != true)) {
                    this.VisitorsField = value;
                    this.RaisePropertyChanged("Visitors");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double cost {
            get {
                return this.costField;
            }
            set {
                if ((this.costField.Equals(value) != true)) {
                    this.costField = value;
                    this.RaisePropertyChanged("cost");
                }
            }
        }
    }
}
