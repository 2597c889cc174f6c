namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService
{
    using System.Runtime.Serialization;
    using System;
    
    
    [Serializable()]
    [DataContract(Name="Creative", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(CreativeMetadata))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class Creative : EntityObject
    {
        [OptionalField()]
        private AdGroup AdGroupField;
        
        [OptionalField()]
        private long AdGroupIDField;

        [OptionalField()]
        private EntityReferenceOfAdGroup2E7D0WP8 AdGroupReferenceField;
        
        [OptionalField()]
        private System.DateTime CreatDateTimeField;
        
        [OptionalField()]
        private long CreativeIDField;
        
        [OptionalField()]
        private Nullable<int> CreativeStateField;
        
        [OptionalField()]
        private string CreativeTitleField;
        
        [OptionalField()]
        private string Description1Field;
        
        [OptionalField()]
        private string Description2Field;
        
        [OptionalField()]
        private bool IsEnabledField;
        
        [OptionalField()]
        private int OperationStatusField;
        
        [OptionalField()]
        private Nullable<long> SECreativeIDField;
        
        [OptionalField()]
        private SearchEngine SearchEngineField;
        
        [OptionalField()]
        private long SearchEngineIDField;

        [OptionalField()]
        private EntityReferenceOfSearchEngine2E7D0WP8 SearchEngineReferenceField;
        
        [OptionalField()]
        private string ShowURLField;
        
        [OptionalField()]
        private string URLField;
        
        [OptionalField()]
        private Nullable<System.DateTime> UpdateTimeField;

        public System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandlerRef
        {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AdGroup AdGroup
        {
            get
            {
                return this.AdGroupField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AdGroupField, value) != true))
                {
                    this.AdGroupField = value;
                    this.RaisePropertyChanged("AdGroup");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long AdGroupID
        {
            get
            {
                return this.AdGroupIDField;
            }
            set
            {
                if ((this.AdGroupIDField.Equals(value) != true))
                {
                    this.AdGroupIDField = value;
                    this.RaisePropertyChanged("AdGroupID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfAdGroup2E7D0WP8 AdGroupReference
        {
            get
            {
                return this.AdGroupReferenceField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AdGroupReferenceField, value) != true))
                {
                    this.AdGroupReferenceField = value;
                    this.RaisePropertyChanged("AdGroupReference");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreatDateTime
        {
            get
            {
                return this.CreatDateTimeField;
            }
            set
            {
                if ((this.CreatDateTimeField.Equals(value) != true))
                {
                    this.CreatDateTimeField = value;
                    this.RaisePropertyChanged("CreatDateTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CreativeID
        {
            get
            {
                return this.CreativeIDField;
            }
            set
            {
                if ((this.CreativeIDField.Equals(value) != true))
                {
                    this.CreativeIDField = value;
                    this.RaisePropertyChanged("CreativeID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> CreativeState
        {
            get
            {
                return this.CreativeStateField;
            }
            set
            {
                if ((this.CreativeStateField.Equals(value) != true))
                {
                    this.CreativeStateField = value;
                    this.RaisePropertyChanged("CreativeState");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreativeTitle
        {
            get
            {
                return this.CreativeTitleField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CreativeTitleField, value) != true))
                {
                    this.CreativeTitleField = value;
                    this.RaisePropertyChanged("CreativeTitle");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description1
        {
            get
            {
                return this.Description1Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.Description1Field, value) != true))
                {
                    this.Description1Field = value;
                    this.RaisePropertyChanged("Description1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description2
        {
            get
            {
                return this.Description2Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.Description2Field, value) != true))
                {
                    this.Description2Field = value;
                    this.RaisePropertyChanged("Description2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnabled
        {
            get
            {
                return this.IsEnabledField;
            }
            set
            {
                if ((this.IsEnabledField.Equals(value) != true))
                {
                    this.IsEnabledField = value;
                    this.RaisePropertyChanged("IsEnabled");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OperationStatus
        {
            get
            {
                return this.OperationStatusField;
            }
            set
            {
                if ((this.OperationStatusField.Equals(value) != true))
                {
                    this.OperationStatusField = value;
                    this.RaisePropertyChanged("OperationStatus");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> SECreativeID
        {
            get
            {
                return this.SECreativeIDField;
            }
            set
            {
                if ((this.SECreativeIDField.Equals(value) != true))
                {
                    this.SECreativeIDField = value;
                    this.RaisePropertyChanged("SECreativeID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SearchEngine SearchEngine
        {
            get
            {
                return this.SearchEngineField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SearchEngineField, value) != true))
                {
                    this.SearchEngineField = value;
                    this.RaisePropertyChanged("SearchEngine");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SearchEngineID
        {
            get
            {
                return this.SearchEngineIDField;
            }
            set
            {
                if ((this.SearchEngineIDField.Equals(value) != true))
                {
                    this.SearchEngineIDField = value;
                    this.RaisePropertyChanged("SearchEngineID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfSearchEngine2E7D0WP8 SearchEngineReference
        {
            get
            {
                return this.SearchEngineReferenceField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SearchEngineReferenceField, value) != true))
                {
                    this.SearchEngineReferenceField = value;
                    this.RaisePropertyChanged("SearchEngineReference");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShowURL
        {
            get
            {
                return this.ShowURLField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ShowURLField, value) != true))
                {
                    this.ShowURLField = value;
                    this.RaisePropertyChanged("ShowURL");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string URL
        {
            get
            {
                return this.URLField;
            }
            set
            {
                if ((object.ReferenceEquals(this.URLField, value) != true))
                {
                    this.URLField = value;
                    this.RaisePropertyChanged("URL");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> UpdateTime
        {
            get
            {
                return this.UpdateTimeField;
            }
            set
            {
                if ((this.UpdateTimeField.Equals(value) != true))
                {
                    this.UpdateTimeField = value;
                    this.RaisePropertyChanged("UpdateTime");
                }
            }
        }
    }
}
