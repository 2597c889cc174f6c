namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService
{
    using System.Runtime.Serialization;
    using System;
    
    
    [Serializable()]
    [DataContract(Name="MetrolMessage", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.Payment.Models", IsReference=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class MetrolMessage : EntityObject
    {
        
        [OptionalField()]
        private int APPModelField;
        
        [OptionalField()]
        private System.DateTime CreateDateField;
        
        [OptionalField()]
        private string DetailContentField;
        
        [OptionalField()]
        private Nullable<System.DateTime> EndDateField;
        
        [OptionalField()]
        private bool IsReadField;
        
        [OptionalField()]
        private System.Guid MetrolMessagesIDField;
        
        [OptionalField()]
        private System.Guid SenderIDField;
        
        [OptionalField()]
        private string TitleField;
        
        [OptionalField()]
        private int TypeField;
        
        [OptionalField()]
        private Nullable<System.Guid> UserIDField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int APPModel
        {
            get
            {
                return this.APPModelField;
            }
            set
            {
                if ((this.APPModelField.Equals(value) != true))
                {
                    this.APPModelField = value;
                    this.RaisePropertyChanged("APPModel");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate
        {
            get
            {
                return this.CreateDateField;
            }
            set
            {
                if ((this.CreateDateField.Equals(value) != true))
                {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DetailContent
        {
            get
            {
                return this.DetailContentField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DetailContentField, value) != true))
                {
                    this.DetailContentField = value;
                    this.RaisePropertyChanged("DetailContent");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> EndDate
        {
            get
            {
                return this.EndDateField;
            }
            set
            {
                if ((this.EndDateField.Equals(value) != true))
                {
                    this.EndDateField = value;
                    this.RaisePropertyChanged("EndDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRead
        {
            get
            {
                return this.IsReadField;
            }
            set
            {
                if ((this.IsReadField.Equals(value) != true))
                {
                    this.IsReadField = value;
                    this.RaisePropertyChanged("IsRead");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MetrolMessagesID
        {
            get
            {
                return this.MetrolMessagesIDField;
            }
            set
            {
                if ((this.MetrolMessagesIDField.Equals(value) != true))
                {
                    this.MetrolMessagesIDField = value;
                    this.RaisePropertyChanged("MetrolMessagesID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SenderID
        {
            get
            {
                return this.SenderIDField;
            }
            set
            {
                if ((this.SenderIDField.Equals(value) != true))
                {
                    this.SenderIDField = value;
                    this.RaisePropertyChanged("SenderID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title
        {
            get
            {
                return this.TitleField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TitleField, value) != true))
                {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Type
        {
            get
            {
                return this.TypeField;
            }
            set
            {
                if ((this.TypeField.Equals(value) != true))
                {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.Guid> UserID
        {
            get
            {
                return this.UserIDField;
            }
            set
            {
                if ((this.UserIDField.Equals(value) != true))
                {
                    this.UserIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
    }
}
