namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="V_SEMReportDataInfo", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class V_SEMReportDataInfo : EntityObject
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> AveRankingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ClickField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> CostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IPNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ImpressionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> More_View_NumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PageViewsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SEAccountIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SEAccountNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ScheduleDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SessionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalDepthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TotalStayTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> UVisitorsField;
        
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
        public System.Nullable<decimal> Click {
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
        public System.Nullable<double> Cost {
            get {
                return this.CostField;
            }
            set {
                if ((this.CostField.Equals(value) != true)) {
                    this.CostField = value;
                    this.RaisePropertyChanged("Cost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IPNum {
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
        public System.Nullable<decimal> Impression {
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
        public System.Nullable<int> More_View_Num {
            get {
                return this.More_View_NumField;
            }
            set {
                if ((this.More_View_NumField.Equals(value) != true)) {
                    this.More_View_NumField = value;
                    this.RaisePropertyChanged("More_View_Num");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PageViews {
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
        public string SEAccountName {
            get {
                return this.SEAccountNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SEAccountNameField, value) != true)) {
                    this.SEAccountNameField = value;
                    this.RaisePropertyChanged("SEAccountName");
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
        public System.Nullable<int> Session {
            get {
                return this.SessionField;
            }
            set {
                if ((this.SessionField.Equals(value) != true)) {
                    this.SessionField = value;
                    this.RaisePropertyChanged("Session");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TotalDepth {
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
        public System.Nullable<int> TotalStayTime {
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
        public System.Nullable<int> UVisitors {
            get {
                return this.UVisitorsField;
            }
            set {
                if ((this.UVisitorsField.Equals(value) != true)) {
                    this.UVisitorsField = value;
                    this.RaisePropertyChanged("UVisitors");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CNZZKeywordInfo", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CNZZKeywordInfo : EntityObject {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CNZZCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> CNZZIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CNZZURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeywordNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeywrdURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> SEAccountIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SEKeywordIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SearchEngineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebsiteCNZZIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CNZZCode {
            get {
                return this.CNZZCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CNZZCodeField, value) != true)) {
                    this.CNZZCodeField = value;
                    this.RaisePropertyChanged("CNZZCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> CNZZID {
            get {
                return this.CNZZIDField;
            }
            set {
                if ((this.CNZZIDField.Equals(value) != true)) {
                    this.CNZZIDField = value;
                    this.RaisePropertyChanged("CNZZID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CNZZURL {
            get {
                return this.CNZZURLField;
            }
            set {
                if ((object.ReferenceEquals(this.CNZZURLField, value) != true)) {
                    this.CNZZURLField = value;
                    this.RaisePropertyChanged("CNZZURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeywordName {
            get {
                return this.KeywordNameField;
            }
            set {
                if ((object.ReferenceEquals(this.KeywordNameField, value) != true)) {
                    this.KeywordNameField = value;
                    this.RaisePropertyChanged("KeywordName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeywrdURL {
            get {
                return this.KeywrdURLField;
            }
            set {
                if ((object.ReferenceEquals(this.KeywrdURLField, value) != true)) {
                    this.KeywrdURLField = value;
                    this.RaisePropertyChanged("KeywrdURL");
                }
            }
        }
        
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
        public long SEKeywordID {
            get {
                return this.SEKeywordIDField;
            }
            set {
                if ((this.SEKeywordIDField.Equals(value) != true)) {
                    this.SEKeywordIDField = value;
                    this.RaisePropertyChanged("SEKeywordID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SearchEngineName {
            get {
                return this.SearchEngineNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SearchEngineNameField, value) != true)) {
                    this.SearchEngineNameField = value;
                    this.RaisePropertyChanged("SearchEngineName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WebsiteCNZZID {
            get {
                return this.WebsiteCNZZIDField;
            }
            set {
                if ((object.ReferenceEquals(this.WebsiteCNZZIDField, value) != true)) {
                    this.WebsiteCNZZIDField = value;
                    this.RaisePropertyChanged("WebsiteCNZZID");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProxyArrayTable", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ProxyArrayTable : EntityObject
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PopularField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ProxyArrayIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProxyArrayNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RegionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegionNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Popular {
            get {
                return this.PopularField;
            }
            set {
                if ((this.PopularField.Equals(value) != true)) {
                    this.PopularField = value;
                    this.RaisePropertyChanged("Popular");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProxyArrayID {
            get {
                return this.ProxyArrayIDField;
            }
            set {
                if ((this.ProxyArrayIDField.Equals(value) != true)) {
                    this.ProxyArrayIDField = value;
                    this.RaisePropertyChanged("ProxyArrayID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProxyArrayName {
            get {
                return this.ProxyArrayNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ProxyArrayNameField, value) != true)) {
                    this.ProxyArrayNameField = value;
                    this.RaisePropertyChanged("ProxyArrayName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RegionID {
            get {
                return this.RegionIDField;
            }
            set {
                if ((this.RegionIDField.Equals(value) != true)) {
                    this.RegionIDField = value;
                    this.RaisePropertyChanged("RegionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegionName {
            get {
                return this.RegionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RegionNameField, value) != true)) {
                    this.RegionNameField = value;
                    this.RaisePropertyChanged("RegionName");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QualityPercentForAccount", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class QualityPercentForAccount : EntityObject
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> KeywordCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<byte> OneStarPercentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SEAccountIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<byte> ThreeStarPercentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<byte> TowStarPercentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeekField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime WeekEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime WeekStartDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Desc {
            get {
                return this.DescField;
            }
            set {
                if ((object.ReferenceEquals(this.DescField, value) != true)) {
                    this.DescField = value;
                    this.RaisePropertyChanged("Desc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> KeywordCount {
            get {
                return this.KeywordCountField;
            }
            set {
                if ((this.KeywordCountField.Equals(value) != true)) {
                    this.KeywordCountField = value;
                    this.RaisePropertyChanged("KeywordCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> OneStarPercent {
            get {
                return this.OneStarPercentField;
            }
            set {
                if ((this.OneStarPercentField.Equals(value) != true)) {
                    this.OneStarPercentField = value;
                    this.RaisePropertyChanged("OneStarPercent");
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
        public System.Nullable<byte> ThreeStarPercent {
            get {
                return this.ThreeStarPercentField;
            }
            set {
                if ((this.ThreeStarPercentField.Equals(value) != true)) {
                    this.ThreeStarPercentField = value;
                    this.RaisePropertyChanged("ThreeStarPercent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> TowStarPercent {
            get {
                return this.TowStarPercentField;
            }
            set {
                if ((this.TowStarPercentField.Equals(value) != true)) {
                    this.TowStarPercentField = value;
                    this.RaisePropertyChanged("TowStarPercent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Week {
            get {
                return this.WeekField;
            }
            set {
                if ((object.ReferenceEquals(this.WeekField, value) != true)) {
                    this.WeekField = value;
                    this.RaisePropertyChanged("Week");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime WeekEndDate {
            get {
                return this.WeekEndDateField;
            }
            set {
                if ((this.WeekEndDateField.Equals(value) != true)) {
                    this.WeekEndDateField = value;
                    this.RaisePropertyChanged("WeekEndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime WeekStartDate {
            get {
                return this.WeekStartDateField;
            }
            set {
                if ((this.WeekStartDateField.Equals(value) != true)) {
                    this.WeekStartDateField = value;
                    this.RaisePropertyChanged("WeekStartDate");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KPIWarningDataClient", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class KPIWarningDataClient : EntityObject
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> AveRankingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> CPCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> CPMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> CTRField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ClickField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> CostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ImpressionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime InitDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsOptimizationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> KeyWordQualityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SEAccountIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SEAccountNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SEAdGroupNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SECampaignNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SEKeyWordIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SEKeyWordNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ScheduleDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ScoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarnTypeField;
        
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
        public System.Nullable<double> CPC {
            get {
                return this.CPCField;
            }
            set {
                if ((this.CPCField.Equals(value) != true)) {
                    this.CPCField = value;
                    this.RaisePropertyChanged("CPC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> CPM {
            get {
                return this.CPMField;
            }
            set {
                if ((this.CPMField.Equals(value) != true)) {
                    this.CPMField = value;
                    this.RaisePropertyChanged("CPM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> CTR {
            get {
                return this.CTRField;
            }
            set {
                if ((this.CTRField.Equals(value) != true)) {
                    this.CTRField = value;
                    this.RaisePropertyChanged("CTR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Click {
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
        public System.Nullable<double> Cost {
            get {
                return this.CostField;
            }
            set {
                if ((this.CostField.Equals(value) != true)) {
                    this.CostField = value;
                    this.RaisePropertyChanged("Cost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Impression {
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
        public bool IsOptimization {
            get {
                return this.IsOptimizationField;
            }
            set {
                if ((this.IsOptimizationField.Equals(value) != true)) {
                    this.IsOptimizationField = value;
                    this.RaisePropertyChanged("IsOptimization");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> KeyWordQuality {
            get {
                return this.KeyWordQualityField;
            }
            set {
                if ((this.KeyWordQualityField.Equals(value) != true)) {
                    this.KeyWordQualityField = value;
                    this.RaisePropertyChanged("KeyWordQuality");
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
        public string SEAccountName {
            get {
                return this.SEAccountNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SEAccountNameField, value) != true)) {
                    this.SEAccountNameField = value;
                    this.RaisePropertyChanged("SEAccountName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SEAdGroupName {
            get {
                return this.SEAdGroupNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SEAdGroupNameField, value) != true)) {
                    this.SEAdGroupNameField = value;
                    this.RaisePropertyChanged("SEAdGroupName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SECampaignName {
            get {
                return this.SECampaignNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SECampaignNameField, value) != true)) {
                    this.SECampaignNameField = value;
                    this.RaisePropertyChanged("SECampaignName");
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
        public System.Nullable<System.DateTime> ScheduleDate {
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
        public System.Nullable<double> Score {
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
        public string WarnType {
            get {
                return this.WarnTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.WarnTypeField, value) != true)) {
                    this.WarnTypeField = value;
                    this.RaisePropertyChanged("WarnType");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetentionIP", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RetentionIP : EntityObject
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CreatDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RetentionIP1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RetentionInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SEAccountIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CreatDate {
            get {
                return this.CreatDateField;
            }
            set {
                if ((this.CreatDateField.Equals(value) != true)) {
                    this.CreatDateField = value;
                    this.RaisePropertyChanged("CreatDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RetentionIP1 {
            get {
                return this.RetentionIP1Field;
            }
            set {
                if ((object.ReferenceEquals(this.RetentionIP1Field, value) != true)) {
                    this.RetentionIP1Field = value;
                    this.RaisePropertyChanged("RetentionIP1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RetentionInfo {
            get {
                return this.RetentionInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.RetentionInfoField, value) != true)) {
                    this.RetentionInfoField = value;
                    this.RaisePropertyChanged("RetentionInfo");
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
    }
}
