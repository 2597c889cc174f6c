/*
 * Defines serializable data-contract types that carry ad-group records and their entity keys and
 * references across a WCF service boundary, using the data-contract names and XML namespaces set
 * on each class. AdGroup holds scalar columns plus related objects, and its Campaign and
 * SearchEngine links are each exposed in three forms: the object, its numeric ID and an
 * EntityReference subtype that wraps an EntityKey. EntityReference derives from RelatedEnd, which
 * supplies extension-data storage and change notification. Every data-member setter writes its
 * field and raises PropertyChanged only when the new value differs from the stored one, so
 * listeners see one event per actual change. None of the setters keep the three forms of a link in
 * step with each other.
 */
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    /// <summary>
    /// Identifies one entity as an entity set, its container and a list of key members.
    /// IsReference=true makes the DataContractSerializer write a shared instance once and refer
    /// back to it by id, so several references pointing to the same key object in a message
    /// deserialize to one object again.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="EntityKey", Namespace="http://schemas.datacontract.org/2004/07/System.Data", IsReference=true)]
    [global::System.SerializableAttribute()]
    public class EntityKey : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Marked NonSerialized so binary serialization under [Serializable] skips it; only the
        /// data-contract serializer fills it with unknown incoming members.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets binary deserialization accept older streams that lack this field,
        /// leaving it at its default of null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntityContainerNameField;
        
        /// <summary>
        /// One entry per key column; a composite key has several members, and null means no values
        /// were supplied.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityKeyMember> EntityKeyValuesField;
        
        /// <summary>
        /// Together with EntityContainerName this locates the set that EntityKeyValues index into;
        /// both are plain strings with no validation here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntitySetNameField;
        
        /// <summary>
        /// Holds members the serializer received but could not map to a property, so they are
        /// written back out on re-send instead of being dropped. Hidden from property grids by
        /// Browsable(false), and setting it raises no change event.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityContainerName {
            get {
                return this.EntityContainerNameField;
            }
            set {
                // Strings are compared by reference, not content: assigning a separate string
                // instance with the same text still stores it and raises the event, while
                // assigning the same instance, or null over null, does nothing.
                if ((object.ReferenceEquals(this.EntityContainerNameField, value) != true)) {
                    this.EntityContainerNameField = value;
                    this.RaisePropertyChanged("EntityContainerName");
                }
            }
        }
        
        /// <summary>
        /// The setter reacts only when a different list instance is assigned; adding to or removing
        /// from the current list changes nothing here and raises no event.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityKeyMember> EntityKeyValues {
            get {
                return this.EntityKeyValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityKeyValuesField, value) != true)) {
                    this.EntityKeyValuesField = value;
                    this.RaisePropertyChanged("EntityKeyValues");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EntitySetName {
            get {
                return this.EntitySetNameField;
            }
            set {
                // Same reference test as the other string setters, so "Ads" replaced by another
                // "Ads" instance still notifies.
                if ((object.ReferenceEquals(this.EntitySetNameField, value) != true)) {
                    this.EntitySetNameField = value;
                    this.RaisePropertyChanged("EntitySetName");
                }
            }
        }
        
        /// <summary>
        /// Raised by RaisePropertyChanged with the property name, once per setter call that
        /// actually changes the stored value.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected so derived types can notify from their own setters; the name passed in is the
        /// public property name, which binding code matches against.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local first means that a handler removed on another thread
            // between the null check and the call cannot make the invocation hit null.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // The sender is this instance and the handler runs synchronously on the caller's
                // thread, before the setter returns.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Ad-group record as sent by the service. Validation and display attributes are read from
    /// AdGroupMetadata through MetadataType. Change notification comes from RaisePropertyChanged on
    /// the EntityParent base, which every data-member setter below calls.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AdGroup", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DataAnnotations.MetadataTypeAttribute(typeof(AdGroupMetadata))]
    public class AdGroup : Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityParent {
        
        /// <summary>
        /// Every field here is OptionalField, so a binary stream missing one deserializes with the
        /// type default, for example 0 for the ints and longs and false for IsEnabled.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdGroupNameField;
        
        /// <summary>
        /// Plain int with no range check in this class; any integer is stored as given.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AdGroupStateField;
        
        /// <summary>
        /// Campaign, CampaignID and CampaignReference are independent fields: changing one does not
        /// update the other two, so code that sets one must set the others itself if they are to
        /// agree.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Campaign CampaignField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CampaignIDField;
        
        /// <summary>
        /// Wraps the campaign's EntityKey rather than the campaign object; it may be non-null while
        /// Campaign is null, or the reverse.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfCampaign2E7D0WP8 CampaignReferenceField;
        
        /// <summary>
        /// Non-nullable, so a record that never had this set carries DateTime.MinValue rather than
        /// null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CreatDateTimeField;
        
        /// <summary>
        /// Replacing the whole list raises "Creative"; changing its items does not.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Creative> CreativeField;
        
        /// <summary>
        /// Stored as a double, so exact decimal amounts can pick up binary rounding.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private double DefaultPriceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEnabledField;
        
        /// <summary>
        /// Like Creative, only assigning a new list instance triggers notification.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Keyword> KeywordField;
        
        /// <summary>
        /// Separate from AdGroupState; the two ints are stored and notified independently.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OperationStatusField;
        
        /// <summary>
        /// Nullable, so null is a distinct value from 0; 0 counts as a set ID.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> SEAdGroupIDField;
        
        /// <summary>
        /// SearchEngine, SearchEngineID and SearchEngineReference follow the same independent
        /// three-field pattern as the campaign link.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.SearchEngine SearchEngineField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SearchEngineIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfSearchEngine2E7D0WP8 SearchEngineReferenceField;
        
        /// <summary>
        /// Nullable, unlike CreatDateTime, so an unset update time stays null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> UpdateTimeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AdGroupName {
            get {
                return this.AdGroupNameField;
            }
            set {
                // Reference comparison again: a new string with identical text still counts as a
                // change and fires "AdGroupName".
                if ((object.ReferenceEquals(this.AdGroupNameField, value) != true)) {
                    this.AdGroupNameField = value;
                    this.RaisePropertyChanged("AdGroupName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AdGroupState {
            get {
                return this.AdGroupStateField;
            }
            set {
                // Value types use Equals, so setting 3 when the state is already 3 neither writes
                // nor notifies; setting 4 does both.
                if ((this.AdGroupStateField.Equals(value) != true)) {
                    this.AdGroupStateField = value;
                    this.RaisePropertyChanged("AdGroupState");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Campaign Campaign {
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long CampaignID {
            get {
                return this.CampaignIDField;
            }
            set {
                // A long compared by value; setting 0 on a fresh instance is not a change because
                // the field already starts at 0.
                if ((this.CampaignIDField.Equals(value) != true)) {
                    this.CampaignIDField = value;
                    this.RaisePropertyChanged("CampaignID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfCampaign2E7D0WP8 CampaignReference {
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreatDateTime {
            get {
                return this.CreatDateTimeField;
            }
            set {
                // DateTime.Equals compares ticks only and ignores Kind, so replacing a local time
                // with a UTC value that has the same ticks raises no event and keeps the old Kind.
                if ((this.CreatDateTimeField.Equals(value) != true)) {
                    this.CreatDateTimeField = value;
                    this.RaisePropertyChanged("CreatDateTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Creative> Creative {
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double DefaultPrice {
            get {
                return this.DefaultPriceField;
            }
            set {
                // double.Equals treats NaN as equal to NaN, unlike the == operator, so assigning
                // NaN twice raises the event only the first time.
                if ((this.DefaultPriceField.Equals(value) != true)) {
                    this.DefaultPriceField = value;
                    this.RaisePropertyChanged("DefaultPrice");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnabled {
            get {
                return this.IsEnabledField;
            }
            set {
                // Going from false to true, or from true to false, notifies; assigning the current
                // value is ignored.
                if ((this.IsEnabledField.Equals(value) != true)) {
                    this.IsEnabledField = value;
                    this.RaisePropertyChanged("IsEnabled");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Keyword> Keyword {
            get {
                return this.KeywordField;
            }
            set {
                // Only the list reference is compared; the same list passed back after its items
                // were edited raises no event.
                if ((object.ReferenceEquals(this.KeywordField, value) != true)) {
                    this.KeywordField = value;
                    this.RaisePropertyChanged("Keyword");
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
        public System.Nullable<long> SEAdGroupID {
            get {
                return this.SEAdGroupIDField;
            }
            set {
                // Nullable.Equals treats two nulls as equal, so null over null is ignored; null to
                // 5 or 5 to null notifies, and 5 to 5 does not.
                if ((this.SEAdGroupIDField.Equals(value) != true)) {
                    this.SEAdGroupIDField = value;
                    this.RaisePropertyChanged("SEAdGroupID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SearchEngineID {
            get {
                return this.SearchEngineIDField;
            }
            set {
                // Value comparison like CampaignID; it is not checked against SearchEngine or
                // SearchEngineReference.
                if ((this.SearchEngineIDField.Equals(value) != true)) {
                    this.SearchEngineIDField = value;
                    this.RaisePropertyChanged("SearchEngineID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> UpdateTime {
            get {
                return this.UpdateTimeField;
            }
            set {
                // Null to a date, a date to null, and one date to another with different ticks all
                // raise "UpdateTime".
                if ((this.UpdateTimeField.Equals(value) != true)) {
                    this.UpdateTimeField = value;
                    this.RaisePropertyChanged("UpdateTime");
                }
            }
        }
        
        /// <summary>
        /// Carries no DataMember attribute, so the data-contract serializer neither sends nor
        /// receives it. It is an ordinary auto-property, and setting it raises no change event.
        /// </summary>
        public System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandlerRef {
            get;
            set;
        }
        
        /// <summary>
        /// Also outside the data contract: its value stays local to the instance and defaults to
        /// false after deserialization, and setting it raises no event.
        /// </summary>
        public bool IsAdGroupDenyKeywordLoad {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Empty subclass that exists so that a reference to a search engine has its own data-contract
    /// name; it inherits the EntityKey property and change notification unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="EntityReferenceOfSearchEngine2E7D0WP8", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Objects.DataClasses")]
    [global::System.SerializableAttribute()]
    public class EntityReferenceOfSearchEngine2E7D0WP8 : Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReference {
    }
    
    // Base reference type that adds a single EntityKey. The KnownType list tells the serializer
    // which derived reference types may appear where EntityReference is declared; a derived type
    // not listed here is rejected when it arrives in that position.
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="EntityReference", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Objects.DataClasses")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfKeyword2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfRegionDetail2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfAccount2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfCampaign2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfSearchEngine2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfAdGroup2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfFavorite2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfIndicator2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfEntityParent2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfResultDataFuzzyPro2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfKPIBases2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfKPIGroup2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfResultDataBase2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfIndustry2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfAccountCheckKey2E7D0WP8))]
    [global::System.SerializableAttribute()]
    public class EntityReference : Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RelatedEnd {
        
        // Null when the reference has no key; it can be shared with other references because
        // EntityKey is serialized by reference.
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityKey EntityKeyField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityKey EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                // Reference comparison: a separately built EntityKey with the same set name and
                // values still counts as a change.
                if ((object.ReferenceEquals(this.EntityKeyField, value) != true)) {
                    this.EntityKeyField = value;
                    this.RaisePropertyChanged("EntityKey");
                }
            }
        }
    }
    
    // Root of the reference hierarchy. It lists EntityReference and its typed subclasses as known
    // types, so any of them can be sent where a RelatedEnd is expected; a new subclass has to be
    // added here as well as on EntityReference.
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RelatedEnd", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Objects.DataClasses")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReference))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfIndustry2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfEntityParent2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfRegionDetail2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfAccount2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfCampaign2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfSearchEngine2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfAdGroup2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfFavorite2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfKeyword2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfResultDataBase2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfResultDataFuzzyPro2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfKPIBases2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfKPIGroup2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfIndicator2E7D0WP8))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfAccountCheckKey2E7D0WP8))]
    [global::System.SerializableAttribute()]
    public class RelatedEnd : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        // Same NonSerialized arrangement as in EntityKey: binary serialization skips it, and only
        // the data-contract serializer fills it.
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        // Preserves unmapped incoming members for derived reference types so a round trip through
        // this client keeps them; assigning it is silent.
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        // Shared by EntityReference and its subclasses, whose setters raise it through the method
        // below.
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Local copy for the same reason as in EntityKey: a concurrent unsubscribe cannot turn
            // the delegate to null between the check and the call.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
