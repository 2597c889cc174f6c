namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RegionSearchEngine", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.SerializableAttribute()]
    public class RegionSearchEngine : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FengchaoRegionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionDetail RegionDetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfRegionDetail2E7D0WP8 RegionDetailReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RegionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SERegionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.SearchEngine SearchEngineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SearchEngineIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfSearchEngine2E7D0WP8 SearchEngineReferenceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FengchaoRegionCode {
            get {
                return this.FengchaoRegionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FengchaoRegionCodeField, value) != true)) {
                    this.FengchaoRegionCodeField = value;
                    this.RaisePropertyChanged("FengchaoRegionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegionCode {
            get {
                return this.RegionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.RegionCodeField, value) != true)) {
                    this.RegionCodeField = value;
                    this.RaisePropertyChanged("RegionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionDetail RegionDetail {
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
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfRegionDetail2E7D0WP8 RegionDetailReference {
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
        public string SERegionName {
            get {
                return this.SERegionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SERegionNameField, value) != true)) {
                    this.SERegionNameField = value;
                    this.RaisePropertyChanged("SERegionName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.SearchEngine SearchEngine {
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
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfSearchEngine2E7D0WP8 SearchEngineReference {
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
    }
}
