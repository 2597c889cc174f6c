using System;

namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BusinessObjectInfo", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.Passport.Bussiness.Permission")]
    [System.SerializableAttribute()]
    public class BusinessObjectInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Collections.ObjectModel.ObservableCollection<OperationInfo> AvaibleOperationsk__BackingFieldField;
        
        private System.Guid BusinessObjectIdk__BackingFieldField;
        
        private int BusinessObjectTypek__BackingFieldField;
        
        private string DataGroupNamek__BackingFieldField;
        
        private string Descritptionk__BackingFieldField;
        
        private System.Guid ModuleIdk__BackingFieldField;
        
        private string Namek__BackingFieldField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Name="<AvaibleOperations>k__BackingField")]
        public System.Collections.ObjectModel.ObservableCollection<OperationInfo> AvaibleOperationsk__BackingField {
            get {
                return this.AvaibleOperationsk__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.AvaibleOperationsk__BackingFieldField, value) != true)) {
                    this.AvaibleOperationsk__BackingFieldField = value;
                    this.RaisePropertyChanged("AvaibleOperationsk__BackingField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Name="<BusinessObjectId>k__BackingField")]
        public System.Guid BusinessObjectIdk__BackingField {
            get {
                return this.BusinessObjectIdk__BackingFieldField;
            }
            set {
                if ((this.BusinessObjectIdk__BackingFieldField.Equals(value) != true)) {
                    this.BusinessObjectIdk__BackingFieldField = value;
                    this.RaisePropertyChanged("BusinessObjectIdk__BackingField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Name="<BusinessObjectType>k__BackingField")]
        public int BusinessObjectTypek__BackingField {
            get {
                return this.BusinessObjectTypek__BackingFieldField;
            }
            set {
                if ((this.BusinessObjectTypek__BackingFieldField.Equals(value) != true)) {
                    this.BusinessObjectTypek__BackingFieldField = value;
                    this.RaisePropertyChanged("BusinessObjectTypek__BackingField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Name="<DataGroupName>k__BackingField")]
        public string DataGroupNamek__BackingField {
            get {
                return this.DataGroupNamek__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.DataGroupNamek__BackingFieldField, value) != true)) {
                    this.DataGroupNamek__BackingFieldField = value;
                    this.RaisePropertyChanged("DataGroupNamek__BackingField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Name="<Descritption>k__BackingField")]
        public string Descritptionk__BackingField {
            get {
                return this.Descritptionk__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.Descritptionk__BackingFieldField, value) != true)) {
                    this.Descritptionk__BackingFieldField = value;
                    this.RaisePropertyChanged("Descritptionk__BackingField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Name="<ModuleId>k__BackingField")]
        public System.Guid ModuleIdk__BackingField {
            get {
                return this.ModuleIdk__BackingFieldField;
            }
            set {
                if ((this.ModuleIdk__BackingFieldField.Equals(value) != true)) {
                    this.ModuleIdk__BackingFieldField = value;
                    this.RaisePropertyChanged("ModuleIdk__BackingField");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Name="<Name>k__BackingField")]
        public string Namek__BackingField {
            get {
                return this.Namek__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.Namek__BackingFieldField, value) != true)) {
                    this.Namek__BackingFieldField = value;
                    this.RaisePropertyChanged("Namek__BackingField");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
