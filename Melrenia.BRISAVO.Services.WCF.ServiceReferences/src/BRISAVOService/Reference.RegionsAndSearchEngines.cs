namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IPExcluded", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    public partial class IPExcluded : EntityObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime CreatDateTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private EntityParent EntityParentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private EntityReferenceOfEntityParent2E7D0WP8 EntityParentReferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IPField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<byte> IPEccludedFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long IPExcludedIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int OperationStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long ParentIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> SEParentIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> UpdateTimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityParent EntityParent {
            get {
                return this.EntityParentField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityParentField, value) != true)) {
                    this.EntityParentField = value;
                    this.RaisePropertyChanged("EntityParent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfEntityParent2E7D0WP8 EntityParentReference {
            get {
                return this.EntityParentReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityParentReferenceField, value) != true)) {
                    this.EntityParentReferenceField = value;
                    this.RaisePropertyChanged("EntityParentReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IP {
            get {
                return this.IPField;
            }
            set {
                if ((object.ReferenceEquals(this.IPField, value) != true)) {
                    this.IPField = value;
                    this.RaisePropertyChanged("IP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> IPEccludedFlag {
            get {
                return this.IPEccludedFlagField;
            }
            set {
                if ((this.IPEccludedFlagField.Equals(value) != true)) {
                    this.IPEccludedFlagField = value;
                    this.RaisePropertyChanged("IPEccludedFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IPExcludedID {
            get {
                return this.IPExcludedIDField;
            }
            set {
                if ((this.IPExcludedIDField.Equals(value) != true)) {
                    this.IPExcludedIDField = value;
                    this.RaisePropertyChanged("IPExcludedID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ParentID {
            get {
                return this.ParentIDField;
            }
            set {
                if ((this.ParentIDField.Equals(value) != true)) {
                    this.ParentIDField = value;
                    this.RaisePropertyChanged("ParentID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> SEParentID {
            get {
                return this.SEParentIDField;
            }
            set {
                if ((this.SEParentIDField.Equals(value) != true)) {
                    this.SEParentIDField = value;
                    this.RaisePropertyChanged("SEParentID");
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
    }
}
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Regional", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    public partial class Regional : EntityObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private EntityParent EntityParentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private EntityReferenceOfEntityParent2E7D0WP8 EntityParentReferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long ParentIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RegionDetail RegionDetailField;
        
        [System.Runtime.Serialization.OptionalField()]
        private EntityReferenceOfRegionDetail2E7D0WP8 RegionDetailReferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long RegionFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long RegionIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityParent EntityParent {
            get {
                return this.EntityParentField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityParentField, value) != true)) {
                    this.EntityParentField = value;
                    this.RaisePropertyChanged("EntityParent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfEntityParent2E7D0WP8 EntityParentReference {
            get {
                return this.EntityParentReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityParentReferenceField, value) != true)) {
                    this.EntityParentReferenceField = value;
                    this.RaisePropertyChanged("EntityParentReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ParentID {
            get {
                return this.ParentIDField;
            }
            set {
                if ((this.ParentIDField.Equals(value) != true)) {
                    this.ParentIDField = value;
                    this.RaisePropertyChanged("ParentID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RegionDetail RegionDetail {
            get {
                return this.RegionDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.RegionDetailField, value) != true)) {
                    this.RegionDetailField = value;
                    this.RaisePropertyChanged("RegionDetail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfRegionDetail2E7D0WP8 RegionDetailReference {
            get {
                return this.RegionDetailReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.RegionDetailReferenceField, value) != true)) {
                    this.RegionDetailReferenceField = value;
                    this.RaisePropertyChanged("RegionDetailReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RegionFlag {
            get {
                return this.RegionFlagField;
            }
            set {
                if ((this.RegionFlagField.Equals(value) != true)) {
                    this.RegionFlagField = value;
                    this.RaisePropertyChanged("RegionFlag");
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
    }
}
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RegionDetail", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    public partial class RegionDetail : EntityObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.List<RegionDetail> ChildRegionDetailField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RegionDetail ParentRegionDetailField;
        
        [System.Runtime.Serialization.OptionalField()]
        private EntityReferenceOfRegionDetail2E7D0WP8 ParentRegionDetailReferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> ParentRegionDetail_RegionIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RegionDescField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long RegionIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RegionNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.List<RegionSearchEngine> RegionSearchEngineField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.List<Regional> RegionalField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int RegoinLevelField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int StatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<RegionDetail> ChildRegionDetail {
            get {
                return this.ChildRegionDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.ChildRegionDetailField, value) != true)) {
                    this.ChildRegionDetailField = value;
                    this.RaisePropertyChanged("ChildRegionDetail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RegionDetail ParentRegionDetail {
            get {
                return this.ParentRegionDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentRegionDetailField, value) != true)) {
                    this.ParentRegionDetailField = value;
                    this.RaisePropertyChanged("ParentRegionDetail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfRegionDetail2E7D0WP8 ParentRegionDetailReference {
            get {
                return this.ParentRegionDetailReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentRegionDetailReferenceField, value) != true)) {
                    this.ParentRegionDetailReferenceField = value;
                    this.RaisePropertyChanged("ParentRegionDetailReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ParentRegionDetail_RegionID {
            get {
                return this.ParentRegionDetail_RegionIDField;
            }
            set {
                if ((this.ParentRegionDetail_RegionIDField.Equals(value) != true)) {
                    this.ParentRegionDetail_RegionIDField = value;
                    this.RaisePropertyChanged("ParentRegionDetail_RegionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegionDesc {
            get {
                return this.RegionDescField;
            }
            set {
                if ((object.ReferenceEquals(this.RegionDescField, value) != true)) {
                    this.RegionDescField = value;
                    this.RaisePropertyChanged("RegionDesc");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<RegionSearchEngine> RegionSearchEngine {
            get {
                return this.RegionSearchEngineField;
            }
            set {
                if ((object.ReferenceEquals(this.RegionSearchEngineField, value) != true)) {
                    this.RegionSearchEngineField = value;
                    this.RaisePropertyChanged("RegionSearchEngine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Regional> Regional {
            get {
                return this.RegionalField;
            }
            set {
                if ((object.ReferenceEquals(this.RegionalField, value) != true)) {
                    this.RegionalField = value;
                    this.RaisePropertyChanged("Regional");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RegoinLevel {
            get {
                return this.RegoinLevelField;
            }
            set {
                if ((this.RegoinLevelField.Equals(value) != true)) {
                    this.RegoinLevelField = value;
                    this.RaisePropertyChanged("RegoinLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
    }
}
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchEngine", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    public partial class SearchEngine : EntityObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.List<Account> AccountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.List<AdGroup> AdGroupField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.List<Campaign> CampaignField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ClassIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.List<Creative> CreativeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsEnableField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.List<Keyword> KeywordField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.List<RegionSearchEngine> RegionSearchEngineField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SearchEngineDescField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long SearchEngineIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SearchEngineNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Account> Account {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Campaign> Campaign {
            get {
                return this.CampaignField;
            }
            set {
                if ((object.ReferenceEquals(this.CampaignField, value) != true)) {
                    this.CampaignField = value;
                    this.RaisePropertyChanged("Campaign");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClassID {
            get {
                return this.ClassIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassIDField, value) != true)) {
                    this.ClassIDField = value;
                    this.RaisePropertyChanged("ClassID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Creative> Creative {
            get {
                return this.CreativeField;
            }
            set {
                if ((object.ReferenceEquals(this.CreativeField, value) != true)) {
                    this.CreativeField = value;
                    this.RaisePropertyChanged("Creative");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Keyword> Keyword {
            get {
                return this.KeywordField;
            }
            set {
                if ((object.ReferenceEquals(this.KeywordField, value) != true)) {
                    this.KeywordField = value;
                    this.RaisePropertyChanged("Keyword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<RegionSearchEngine> RegionSearchEngine {
            get {
                return this.RegionSearchEngineField;
            }
            set {
                if ((object.ReferenceEquals(this.RegionSearchEngineField, value) != true)) {
                    this.RegionSearchEngineField = value;
                    this.RaisePropertyChanged("RegionSearchEngine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SearchEngineDesc {
            get {
                return this.SearchEngineDescField;
            }
            set {
                if ((object.ReferenceEquals(this.SearchEngineDescField, value) != true)) {
                    this.SearchEngineDescField = value;
                    this.RaisePropertyChanged("SearchEngineDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    }
}
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CampaignPeriod", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    public partial class CampaignPeriod : EntityObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private Campaign CampaignField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long CampaignIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long CampaignPeriodIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private EntityReferenceOfCampaign2E7D0WP8 CampaignReferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime EndDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int FlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime StartDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int WeekDayField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Campaign Campaign {
            get {
                return this.CampaignField;
            }
            set {
                if ((object.ReferenceEquals(this.CampaignField, value) != true)) {
                    this.CampaignField = value;
                    this.RaisePropertyChanged("Campaign");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CampaignID {
            get {
                return this.CampaignIDField;
            }
            set {
                if ((this.CampaignIDField.Equals(value) != true)) {
                    this.CampaignIDField = value;
                    this.RaisePropertyChanged("CampaignID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CampaignPeriodID {
            get {
                return this.CampaignPeriodIDField;
            }
            set {
                if ((this.CampaignPeriodIDField.Equals(value) != true)) {
                    this.CampaignPeriodIDField = value;
                    this.RaisePropertyChanged("CampaignPeriodID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfCampaign2E7D0WP8 CampaignReference {
            get {
                return this.CampaignReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.CampaignReferenceField, value) != true)) {
                    this.CampaignReferenceField = value;
                    this.RaisePropertyChanged("CampaignReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate {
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
        public System.DateTime StartDate {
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
        public int WeekDay {
            get {
                return this.WeekDayField;
            }
            set {
                if ((this.WeekDayField.Equals(value) != true)) {
                    this.WeekDayField = value;
                    this.RaisePropertyChanged("WeekDay");
                }
            }
        }
    }
}
