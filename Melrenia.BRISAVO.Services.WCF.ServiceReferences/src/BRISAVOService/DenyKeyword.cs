namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DenyKeyword", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    public class DenyKeyword : EntityObject {
        
        [OptionalField()]
        private System.DateTime CreatDateTimeField;
        
        [OptionalField()]
        private System.Nullable<byte> DenyKeywordFlagField;
        
        [OptionalField()]
        private long DenyKeywordIDField;
        
        [OptionalField()]
        private EntityParent EntityParentField;
        
        [OptionalField()]
        private EntityReferenceOfEntityParent2E7D0WP8 EntityParentReferenceField;
        
        [OptionalField()]
        private string KeywordNameField;
        
        [OptionalField()]
        private int OperationStatusField;
        
        [OptionalField()]
        private long ParentIDField;
        
        [OptionalField()]
        private System.Nullable<long> SEDenyKeywordIDField;
        
        [OptionalField()]
        private System.Nullable<long> SEParentIDField;
        
        [OptionalField()]
        private System.Nullable<System.DateTime> UpdateTimeField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> DenyKeywordFlag {
            get {
                return this.DenyKeywordFlagField;
            }
            set {
                if ((this.DenyKeywordFlagField.Equals(value) != true)) {
                    this.DenyKeywordFlagField = value;
                    this.RaisePropertyChanged("DenyKeywordFlag");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DenyKeywordID {
            get {
                return this.DenyKeywordIDField;
            }
            set {
                if ((this.DenyKeywordIDField.Equals(value) != true)) {
                    this.DenyKeywordIDField = value;
                    this.RaisePropertyChanged("DenyKeywordID");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> SEDenyKeywordID {
            get {
                return this.SEDenyKeywordIDField;
            }
            set {
                if ((this.SEDenyKeywordIDField.Equals(value) != true)) {
                    this.SEDenyKeywordIDField = value;
                    this.RaisePropertyChanged("SEDenyKeywordID");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
