namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Indicator
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Indicator", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.SerializableAttribute()]
    public class Indicator : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Indicator Indicator1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityReferenceOfIndicator2E7D0WP8 Indicator1ReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IndicatorIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IndicatorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Indicator> Indicators1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<LinearFunctionDef> LinearFunctionDefsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ParentIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Indicator Indicator1 {
            get {
                return this.Indicator1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Indicator1Field, value) != true)) {
                    this.Indicator1Field = value;
                    this.RaisePropertyChanged("Indicator1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfIndicator2E7D0WP8 Indicator1Reference {
            get {
                return this.Indicator1ReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.Indicator1ReferenceField, value) != true)) {
                    this.Indicator1ReferenceField = value;
                    this.RaisePropertyChanged("Indicator1Reference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IndicatorID {
            get {
                return this.IndicatorIDField;
            }
            set {
                if ((this.IndicatorIDField.Equals(value) != true)) {
                    this.IndicatorIDField = value;
                    this.RaisePropertyChanged("IndicatorID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IndicatorName {
            get {
                return this.IndicatorNameField;
            }
            set {
                if ((object.ReferenceEquals(this.IndicatorNameField, value) != true)) {
                    this.IndicatorNameField = value;
                    this.RaisePropertyChanged("IndicatorName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Indicator> Indicators1 {
            get {
                return this.Indicators1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Indicators1Field, value) != true)) {
                    this.Indicators1Field = value;
                    this.RaisePropertyChanged("Indicators1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<LinearFunctionDef> LinearFunctionDefs {
            get {
                return this.LinearFunctionDefsField;
            }
            set {
                if ((object.ReferenceEquals(this.LinearFunctionDefsField, value) != true)) {
                    this.LinearFunctionDefsField = value;
                    this.RaisePropertyChanged("LinearFunctionDefs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ParentID {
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
    }
}
