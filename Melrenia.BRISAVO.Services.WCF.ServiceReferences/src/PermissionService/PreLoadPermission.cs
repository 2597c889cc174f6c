using System;

namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PreLoadPermission", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.Passport.Bussiness.Permission")]
    [System.SerializableAttribute()]
    public class PreLoadPermission : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid BusinessObjectIdk__BackingFieldField;
        
        private int BusinessObjectTypek__BackingFieldField;
        
        private bool HavePermissionk__BackingFieldField;
        
        private System.Guid ModuleIdk__BackingFieldField;
        
        private System.Nullable<System.Guid> OperationIdk__BackingFieldField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Name="<HavePermission>k__BackingField")]
        public bool HavePermissionk__BackingField {
            get {
                return this.HavePermissionk__BackingFieldField;
            }
            set {
                if ((this.HavePermissionk__BackingFieldField.Equals(value) != true)) {
                    this.HavePermissionk__BackingFieldField = value;
                    this.RaisePropertyChanged("HavePermissionk__BackingField");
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Name="<OperationId>k__BackingField")]
        public System.Nullable<System.Guid> OperationIdk__BackingField {
            get {
                return this.OperationIdk__BackingFieldField;
            }
            set {
                if ((this.OperationIdk__BackingFieldField.Equals(value) != true)) {
                    this.OperationIdk__BackingFieldField = value;
                    this.RaisePropertyChanged("OperationIdk__BackingField");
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
