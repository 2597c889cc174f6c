namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResultDataInfo", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    public partial class ResultDataInfo : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> AvePriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AveRankingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ClickField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> IPNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ImpField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> NewVisitorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> NewVisitorPageViewsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PageViewsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ResidenceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ResultDataBase ResultDataBaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityReferenceOfResultDataBase2E7D0WP8 ResultDataBaseReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ResultDataIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ResultDataInfoIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TotalVisitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> UClickField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> UImpField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> UpdateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> VisitDepthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> VisitorsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> AvePrice {
            get {
                return this.AvePriceField;
            }
            set {
                if ((this.AvePriceField.Equals(value) != true)) {
                    this.AvePriceField = value;
                    this.RaisePropertyChanged("AvePrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AveRanking {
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
        public System.Nullable<long> Click {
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
        public System.Nullable<decimal> IPNum {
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
        public System.Nullable<long> Imp {
            get {
                return this.ImpField;
            }
            set {
                if ((this.ImpField.Equals(value) != true)) {
                    this.ImpField = value;
                    this.RaisePropertyChanged("Imp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> NewVisitor {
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
        public System.Nullable<long> NewVisitorPageViews {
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
        public System.Nullable<decimal> PageViews {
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
        public System.Nullable<int> ResidenceTime {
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
        public ResultDataBase ResultDataBase {
            get {
                return this.ResultDataBaseField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultDataBaseField, value) != true)) {
                    this.ResultDataBaseField = value;
                    this.RaisePropertyChanged("ResultDataBase");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfResultDataBase2E7D0WP8 ResultDataBaseReference {
            get {
                return this.ResultDataBaseReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultDataBaseReferenceField, value) != true)) {
                    this.ResultDataBaseReferenceField = value;
                    this.RaisePropertyChanged("ResultDataBaseReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ResultDataID {
            get {
                return this.ResultDataIDField;
            }
            set {
                if ((this.ResultDataIDField.Equals(value) != true)) {
                    this.ResultDataIDField = value;
                    this.RaisePropertyChanged("ResultDataID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ResultDataInfoID {
            get {
                return this.ResultDataInfoIDField;
            }
            set {
                if ((this.ResultDataInfoIDField.Equals(value) != true)) {
                    this.ResultDataInfoIDField = value;
                    this.RaisePropertyChanged("ResultDataInfoID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TotalVisits {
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
        public System.Nullable<long> UClick {
            get {
                return this.UClickField;
            }
            set {
                if ((this.UClickField.Equals(value) != true)) {
                    this.UClickField = value;
                    this.RaisePropertyChanged("UClick");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> UImp {
            get {
                return this.UImpField;
            }
            set {
                if ((this.UImpField.Equals(value) != true)) {
                    this.UImpField = value;
                    this.RaisePropertyChanged("UImp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> VisitDepth {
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
        public System.Nullable<long> Visitors {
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResultDataFuzzyPro", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    public partial class ResultDataFuzzyPro : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> IPNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long KeywordIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Keyword KeywordsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityReferenceOfKeyword2E7D0WP8 KeywordsReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Keyword Keywords_1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityReferenceOfKeyword2E7D0WP8 Keywords_1ReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> NewVisitorPageViewsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> NewVisitorsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> PageViewsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ResultDataFuzzyProIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> StartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TotalDepthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TotalStayTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> UClickField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> VisitorsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> VisitsTotalField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Date {
            get {
                return this.DateField;
            }
            set {
                if ((this.DateField.Equals(value) != true)) {
                    this.DateField = value;
                    this.RaisePropertyChanged("Date");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.EndDateField;
            }
            set {
                if ((this.EndDateField.Equals(value) != true)) {
                    this.EndDateField = value;
                    this.RaisePropertyChanged("EndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Flag {
            get {
                return this.FlagField;
            }
            set {
                if ((this.FlagField.Equals(value) != true)) {
                    this.FlagField = value;
                    this.RaisePropertyChanged("Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> IPNum {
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
        public long KeywordID {
            get {
                return this.KeywordIDField;
            }
            set {
                if ((this.KeywordIDField.Equals(value) != true)) {
                    this.KeywordIDField = value;
                    this.RaisePropertyChanged("KeywordID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Keyword Keywords {
            get {
                return this.KeywordsField;
            }
            set {
                if ((object.ReferenceEquals(this.KeywordsField, value) != true)) {
                    this.KeywordsField = value;
                    this.RaisePropertyChanged("Keywords");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfKeyword2E7D0WP8 KeywordsReference {
            get {
                return this.KeywordsReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.KeywordsReferenceField, value) != true)) {
                    this.KeywordsReferenceField = value;
                    this.RaisePropertyChanged("KeywordsReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Keyword Keywords_1 {
            get {
                return this.Keywords_1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Keywords_1Field, value) != true)) {
                    this.Keywords_1Field = value;
                    this.RaisePropertyChanged("Keywords_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfKeyword2E7D0WP8 Keywords_1Reference {
            get {
                return this.Keywords_1ReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.Keywords_1ReferenceField, value) != true)) {
                    this.Keywords_1ReferenceField = value;
                    this.RaisePropertyChanged("Keywords_1Reference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> NewVisitorPageViews {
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
        public System.Nullable<long> NewVisitors {
            get {
                return this.NewVisitorsField;
            }
            set {
                if ((this.NewVisitorsField.Equals(value) != true)) {
                    this.NewVisitorsField = value;
                    this.RaisePropertyChanged("NewVisitors");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> PageViews {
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
        public long ResultDataFuzzyProID {
            get {
                return this.ResultDataFuzzyProIDField;
            }
            set {
                if ((this.ResultDataFuzzyProIDField.Equals(value) != true)) {
                    this.ResultDataFuzzyProIDField = value;
                    this.RaisePropertyChanged("ResultDataFuzzyProID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> StartDate {
            get {
                return this.StartDateField;
            }
            set {
                if ((this.StartDateField.Equals(value) != true)) {
                    this.StartDateField = value;
                    this.RaisePropertyChanged("StartDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TotalDepth {
            get {
                return this.TotalDepthField;
            }
            set {
                if ((this.TotalDepthField.Equals(value) != true)) {
                    this.TotalDepthField = value;
                    this.RaisePropertyChanged("TotalDepth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TotalStayTime {
            get {
                return this.TotalStayTimeField;
            }
            set {
                if ((this.TotalStayTimeField.Equals(value) != true)) {
                    this.TotalStayTimeField = value;
                    this.RaisePropertyChanged("TotalStayTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> UClick {
            get {
                return this.UClickField;
            }
            set {
                if ((this.UClickField.Equals(value) != true)) {
                    this.UClickField = value;
                    this.RaisePropertyChanged("UClick");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> Visitors {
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
        public System.Nullable<long> VisitsTotal {
            get {
                return this.VisitsTotalField;
            }
            set {
                if ((this.VisitsTotalField.Equals(value) != true)) {
                    this.VisitsTotalField = value;
                    this.RaisePropertyChanged("VisitsTotal");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KPIBases", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    public partial class KPIBases : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double KPIBenchmarkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long KPIGroupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<KPIGroupRelation> KPIGroupRelationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long KPIIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KPINameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KPIPropertyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KPIPropertyEntityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<KPI> KPIsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Flag {
            get {
                return this.FlagField;
            }
            set {
                if ((this.FlagField.Equals(value) != true)) {
                    this.FlagField = value;
                    this.RaisePropertyChanged("Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnabled {
            get {
                return this.IsEnabledField;
            }
            set {
                if ((this.IsEnabledField.Equals(value) != true)) {
                    this.IsEnabledField = value;
                    this.RaisePropertyChanged("IsEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double KPIBenchmark {
            get {
                return this.KPIBenchmarkField;
            }
            set {
                if ((this.KPIBenchmarkField.Equals(value) != true)) {
                    this.KPIBenchmarkField = value;
                    this.RaisePropertyChanged("KPIBenchmark");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long KPIGroupID {
            get {
                return this.KPIGroupIDField;
            }
            set {
                if ((this.KPIGroupIDField.Equals(value) != true)) {
                    this.KPIGroupIDField = value;
                    this.RaisePropertyChanged("KPIGroupID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<KPIGroupRelation> KPIGroupRelation {
            get {
                return this.KPIGroupRelationField;
            }
            set {
                if ((object.ReferenceEquals(this.KPIGroupRelationField, value) != true)) {
                    this.KPIGroupRelationField = value;
                    this.RaisePropertyChanged("KPIGroupRelation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long KPIID {
            get {
                return this.KPIIDField;
            }
            set {
                if ((this.KPIIDField.Equals(value) != true)) {
                    this.KPIIDField = value;
                    this.RaisePropertyChanged("KPIID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KPIName {
            get {
                return this.KPINameField;
            }
            set {
                if ((object.ReferenceEquals(this.KPINameField, value) != true)) {
                    this.KPINameField = value;
                    this.RaisePropertyChanged("KPIName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KPIProperty {
            get {
                return this.KPIPropertyField;
            }
            set {
                if ((object.ReferenceEquals(this.KPIPropertyField, value) != true)) {
                    this.KPIPropertyField = value;
                    this.RaisePropertyChanged("KPIProperty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KPIPropertyEntity {
            get {
                return this.KPIPropertyEntityField;
            }
            set {
                if ((object.ReferenceEquals(this.KPIPropertyEntityField, value) != true)) {
                    this.KPIPropertyEntityField = value;
                    this.RaisePropertyChanged("KPIPropertyEntity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<KPI> KPIs {
            get {
                return this.KPIsField;
            }
            set {
                if ((object.ReferenceEquals(this.KPIsField, value) != true)) {
                    this.KPIsField = value;
                    this.RaisePropertyChanged("KPIs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderCode {
            get {
                return this.OrderCodeField;
            }
            set {
                if ((this.OrderCodeField.Equals(value) != true)) {
                    this.OrderCodeField = value;
                    this.RaisePropertyChanged("OrderCode");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KPIGroupRelation", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    public partial class KPIGroupRelation : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KPIBases KPIBasesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityReferenceOfKPIBases2E7D0WP8 KPIBasesReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KPIGroup KPIGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long KPIGroupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityReferenceOfKPIGroup2E7D0WP8 KPIGroupReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long KPIIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KPIBases KPIBases {
            get {
                return this.KPIBasesField;
            }
            set {
                if ((object.ReferenceEquals(this.KPIBasesField, value) != true)) {
                    this.KPIBasesField = value;
                    this.RaisePropertyChanged("KPIBases");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfKPIBases2E7D0WP8 KPIBasesReference {
            get {
                return this.KPIBasesReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.KPIBasesReferenceField, value) != true)) {
                    this.KPIBasesReferenceField = value;
                    this.RaisePropertyChanged("KPIBasesReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KPIGroup KPIGroup {
            get {
                return this.KPIGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.KPIGroupField, value) != true)) {
                    this.KPIGroupField = value;
                    this.RaisePropertyChanged("KPIGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long KPIGroupID {
            get {
                return this.KPIGroupIDField;
            }
            set {
                if ((this.KPIGroupIDField.Equals(value) != true)) {
                    this.KPIGroupIDField = value;
                    this.RaisePropertyChanged("KPIGroupID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfKPIGroup2E7D0WP8 KPIGroupReference {
            get {
                return this.KPIGroupReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.KPIGroupReferenceField, value) != true)) {
                    this.KPIGroupReferenceField = value;
                    this.RaisePropertyChanged("KPIGroupReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long KPIID {
            get {
                return this.KPIIDField;
            }
            set {
                if ((this.KPIIDField.Equals(value) != true)) {
                    this.KPIIDField = value;
                    this.RaisePropertyChanged("KPIID");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KPIGroup", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    public partial class KPIGroup : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KPIGroupDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long KPIGroupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KPIGroupNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<KPIGroupRelation> KPIGroupRelationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KPIGroupDesc {
            get {
                return this.KPIGroupDescField;
            }
            set {
                if ((object.ReferenceEquals(this.KPIGroupDescField, value) != true)) {
                    this.KPIGroupDescField = value;
                    this.RaisePropertyChanged("KPIGroupDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long KPIGroupID {
            get {
                return this.KPIGroupIDField;
            }
            set {
                if ((this.KPIGroupIDField.Equals(value) != true)) {
                    this.KPIGroupIDField = value;
                    this.RaisePropertyChanged("KPIGroupID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KPIGroupName {
            get {
                return this.KPIGroupNameField;
            }
            set {
                if ((object.ReferenceEquals(this.KPIGroupNameField, value) != true)) {
                    this.KPIGroupNameField = value;
                    this.RaisePropertyChanged("KPIGroupName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<KPIGroupRelation> KPIGroupRelation {
            get {
                return this.KPIGroupRelationField;
            }
            set {
                if ((object.ReferenceEquals(this.KPIGroupRelationField, value) != true)) {
                    this.KPIGroupRelationField = value;
                    this.RaisePropertyChanged("KPIGroupRelation");
                }
            }
        }
    }
}
