/*
 * Six independent record classes for passing data to and from a WCF service, with no class
 * referring to another and no state shared between instances. Each class keeps its data in private
 * backing fields and exposes them through properties marked as data members. A setter raises
 * PropertyChanged only when the new value differs from the stored one. DataContractSerializer
 * reads and writes these properties, and the Serializable attribute lets field-based runtime
 * serialization copy the fields directly. Elements that a contract does not know are kept in
 * ExtensionData, so they go back to the sender unchanged.
 */
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    /// <summary>
    /// 消息模型
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Message", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels")]
    [global::System.SerializableAttribute()]
    public class Message : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds the elements that DataContractSerializer read for a Message but could not map to
        /// any data member, so sending the object back keeps them. NonSerialized stops field-based
        /// serialization from copying this field.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// With OptionalField, field-based deserialization accepts a stream that lacks this field
        /// and leaves null here instead of failing. Each backing field below follows the same rule,
        /// so a missing Guid stays Guid.Empty, a missing int stays 0 and a missing DateTime stays
        /// DateTime.MinValue.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientContentField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CreateDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DetailContentField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsReadField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid MessageIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid SenderIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SenderUserNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TitleField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid UserIDField;
        
        /// <summary>
        /// Holds the current chain of subscribers. The add and remove accessors replace it as a
        /// whole and never change it in place, and RaisePropertyChanged reads it once each time it
        /// fires.
        /// </summary>
        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        /// <summary>
        /// Browsable(false) hides this from property grids. The accessors do no change check and
        /// raise no event, because this slot holds serializer bookkeeping and not model data.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// 客户端解析内容
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientContent {
            // During DataContractSerializer deserialization these setters run on an object built
            // without a constructor. The handler field is still null at that point, so no events
            // fire while a Message is being read.
            get {
                return this.ClientContentField;
            }
            set {
                // Strings are compared by reference, not by content. Assigning a different string
                // object that holds the same text still stores it and raises ClientContent.
                // Assigning the same instance, or null over null, does nothing.
                if ((object.ReferenceEquals(this.ClientContentField, value) != true)) {
                    this.ClientContentField = value;
                    // The event fires after the field is written, so a handler that reads
                    // ClientContent already sees the new value.
                    this.RaisePropertyChanged("ClientContent");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                // DateTime.Equals compares ticks only and ignores Kind. Replacing a Local value
                // with a Utc value of the same ticks therefore counts as no change: the stored
                // Kind stays Local and no CreateDate event fires.
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        /// <summary>
        /// 详细消息
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DetailContent {
            get {
                return this.DetailContentField;
            }
            set {
                // Same reference rule as ClientContent: a DetailContent rebuilt from identical
                // text counts as a change and raises the event.
                if ((object.ReferenceEquals(this.DetailContentField, value) != true)) {
                    this.DetailContentField = value;
                    this.RaisePropertyChanged("DetailContent");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRead {
            get {
                return this.IsReadField;
            }
            set {
                // Setting IsRead to true twice raises one event. The first call flips false to
                // true; the second finds Equals true and returns early.
                if ((this.IsReadField.Equals(value) != true)) {
                    this.IsReadField = value;
                    this.RaisePropertyChanged("IsRead");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MessageID {
            get {
                return this.MessageIDField;
            }
            set {
                // Guid comparison is by value. An instance that never received MessageID holds
                // Guid.Empty, so assigning Guid.Empty explicitly raises nothing.
                if ((this.MessageIDField.Equals(value) != true)) {
                    this.MessageIDField = value;
                    this.RaisePropertyChanged("MessageID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SenderID {
            get {
                return this.SenderIDField;
            }
            set {
                if ((this.SenderIDField.Equals(value) != true)) {
                    this.SenderIDField = value;
                    this.RaisePropertyChanged("SenderID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderUserName {
            get {
                return this.SenderUserNameField;
            }
            set {
                // Only a change of instance is noticed. Mutating nothing and assigning the same
                // SenderUserName reference again is a no-op.
                if ((object.ReferenceEquals(this.SenderUserNameField, value) != true)) {
                    this.SenderUserNameField = value;
                    this.RaisePropertyChanged("SenderUserName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Type {
            get {
                return this.TypeField;
            }
            set {
                // Type is a plain int with no range check. Values such as -1 or int.MaxValue are
                // stored and raised like any other change.
                if ((this.TypeField.Equals(value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserID {
            get {
                return this.UserIDField;
            }
            set {
                if ((this.UserIDField.Equals(value) != true)) {
                    this.UserIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
        
        /// <summary>
        /// The custom accessors keep subscription lock-free. Each one reads the chain, builds a new
        /// delegate and publishes it with CompareExchange only if the field still holds the chain
        /// that was read.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    global::System.ComponentModel.PropertyChangedEventHandler value2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(propertyChanged2, value)));
                    // If another thread swapped the field in between, CompareExchange returns that
                    // newer chain and the loop condition sees a mismatch. The combine is then
                    // retried on the newer chain, so no concurrent subscription is lost.
                    propertyChanged = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, value2, propertyChanged2);
                } while ((object)propertyChanged != (object)propertyChanged2);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    // Delegate.Remove takes out the last matching occurrence. Removing a handler
                    // that was never added yields the same chain, so the exchange succeeds with
                    // nothing changed and no error.
                    global::System.ComponentModel.PropertyChangedEventHandler value2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, value2, propertyChanged2);
                } while ((object)propertyChanged != (object)propertyChanged2);
            }
        }
        
        /// <summary>
        /// Every setter of Message calls this with its own property name as a literal. Renaming a
        /// property also needs that literal changed, or listeners will watch the old name.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the field to a local first means that a concurrent removal of the last
            // handler, which sets the field to null, cannot cause a call on null between the check
            // and the invoke.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;

            if ((propertyChanged != null)) {
                // Handlers run synchronously on the setter's thread. An exception thrown by one
                // leaves the field already changed, skips the later handlers in the chain and
                // propagates out of the setter.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// 信息显示实体类
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DashBoardDetailEntity", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels")]
    [global::System.SerializableAttribute()]
    public class DashBoardDetailEntity : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Same round-trip store as in Message, kept per instance. A DashBoardDetailEntity read
        /// from a contract with extra elements carries them here until it is serialized again.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// AccountId is a long here, while DashBoardPermissionEntity holds a nullable long under
        /// the name AccountID. Moving values between the two needs a check for null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long AccountIdField;
        
        /// <summary>
        /// CurrentNum, GapNum and PreviousNum are decimal in this class but int in
        /// KeywordQualityEntity, so values copied between the two must be cast or rounded.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CurrentNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FlagField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GapNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long KeyWordIdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeyWordNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PreviousNumField;
        
        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// DataMember has no Name or Order here, so the wire element takes the property name and
        /// members are written in alphabetical order. Renaming the property changes the contract
        /// the service sees.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                if ((this.AccountIdField.Equals(value) != true)) {
                    this.AccountIdField = value;
                    this.RaisePropertyChanged("AccountId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CurrentNum {
            get {
                return this.CurrentNumField;
            }
            set {
                // decimal.Equals ignores trailing zeros. With CurrentNum holding 1.5, setting 1.50
                // counts as equal, so the field keeps 1.5 with its original scale and no event
                // fires.
                if ((this.CurrentNumField.Equals(value) != true)) {
                    this.CurrentNumField = value;
                    this.RaisePropertyChanged("CurrentNum");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Flag {
            get {
                return this.FlagField;
            }
            set {
                // Flag is an int, not a bool, so any number is stored. For example, 0 to 2 raises
                // Flag, while 2 to 2 returns early.
                if ((this.FlagField.Equals(value) != true)) {
                    this.FlagField = value;
                    this.RaisePropertyChanged("Flag");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GapNum {
            get {
                return this.GapNumField;
            }
            set {
                // GapNum is stored on its own: nothing here derives it from CurrentNum and
                // PreviousNum. Changing either of those raises only its own event and leaves
                // GapNum as it was.
                if ((this.GapNumField.Equals(value) != true)) {
                    this.GapNumField = value;
                    this.RaisePropertyChanged("GapNum");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long KeyWordId {
            get {
                return this.KeyWordIdField;
            }
            set {
                if ((this.KeyWordIdField.Equals(value) != true)) {
                    this.KeyWordIdField = value;
                    this.RaisePropertyChanged("KeyWordId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string KeyWordName {
            get {
                return this.KeyWordNameField;
            }
            set {
                // Reference comparison again: a KeyWordName built at runtime from the same
                // characters as the stored one counts as a change and raises the event.
                if ((object.ReferenceEquals(this.KeyWordNameField, value) != true)) {
                    this.KeyWordNameField = value;
                    this.RaisePropertyChanged("KeyWordName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PreviousNum {
            get {
                return this.PreviousNumField;
            }
            set {
                if ((this.PreviousNumField.Equals(value) != true)) {
                    this.PreviousNumField = value;
                    this.RaisePropertyChanged("PreviousNum");
                }
            }
        }
        
        /// <summary>
        /// Subscription uses the same compare-and-swap loop. PropertyChangedField belongs to each
        /// instance, so two entities never share subscribers.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    global::System.ComponentModel.PropertyChangedEventHandler value2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(propertyChanged2, value)));
                    // The loop exits only when the exchange has installed value2, which is proven
                    // by getting back the exact chain that was combined on.
                    propertyChanged = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, value2, propertyChanged2);
                } while ((object)propertyChanged != (object)propertyChanged2);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    // Removing from an empty chain yields null again, so the exchange writes null
                    // over null and the loop ends after one pass.
                    global::System.ComponentModel.PropertyChangedEventHandler value2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, value2, propertyChanged2);
                } while ((object)propertyChanged != (object)propertyChanged2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy is taken before the check so that the delegate tested for null is the
            // same one that is invoked.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;

            if ((propertyChanged != null)) {
                // The sender passed is this entity. A fresh PropertyChangedEventArgs is built for
                // each raise, even when the same property changes repeatedly.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// 关键词质量度实体
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="KeywordQualityEntity", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels")]
    [global::System.SerializableAttribute()]
    public class KeywordQualityEntity : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Keeps elements outside the four data members of this contract. Any other element sent
        /// for a KeywordQualityEntity is preserved here rather than dropped.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long AccountIdField;
        
        /// <summary>
        /// CurrentNum and PreviousNum are int in this class. A missing element during
        /// deserialization leaves 0, which cannot be told apart from a real zero.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CurrentNumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PreviousNumField;
        
        /// <summary>
        /// Quality is an int that the setter accepts without any range check. It raises the event
        /// on every change of value.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int QualityField;
        
        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// The wire name is AccountId, written first because members go out in alphabetical order
        /// when no Order is given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                if ((this.AccountIdField.Equals(value) != true)) {
                    this.AccountIdField = value;
                    this.RaisePropertyChanged("AccountId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentNum {
            get {
                return this.CurrentNumField;
            }
            set {
                // For example, CurrentNum 5 set to 5 returns early, while 5 set to 6 stores 6 and
                // then raises CurrentNum.
                if ((this.CurrentNumField.Equals(value) != true)) {
                    this.CurrentNumField = value;
                    this.RaisePropertyChanged("CurrentNum");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PreviousNum {
            get {
                return this.PreviousNumField;
            }
            set {
                if ((this.PreviousNumField.Equals(value) != true)) {
                    this.PreviousNumField = value;
                    this.RaisePropertyChanged("PreviousNum");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Quality {
            get {
                return this.QualityField;
            }
            set {
                if ((this.QualityField.Equals(value) != true)) {
                    this.QualityField = value;
                    this.RaisePropertyChanged("Quality");
                }
            }
        }
        
        /// <summary>
        /// Same lock-free add and remove as the other classes. Handlers attached here see only
        /// changes to this KeywordQualityEntity.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    global::System.ComponentModel.PropertyChangedEventHandler value2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(propertyChanged2, value)));
                    // Delegate.Combine returns a new delegate and leaves the old chain untouched,
                    // which is why a failed exchange can simply retry with the chain it got back.
                    propertyChanged = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, value2, propertyChanged2);
                } while ((object)propertyChanged != (object)propertyChanged2);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    // If value is null, Remove returns the chain unchanged and the loop ends on
                    // the first successful exchange.
                    global::System.ComponentModel.PropertyChangedEventHandler value2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, value2, propertyChanged2);
                } while ((object)propertyChanged != (object)propertyChanged2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            // Reading the field once also keeps this class's event consistent: one raise invokes
            // exactly the subscribers present at that moment.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;

            if ((propertyChanged != null)) {
                // Subscribers added during this call are not invoked for this raise, because the
                // chain was captured beforehand.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// 首页面管理-用户权限设置
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DashBoardPermissionEntity", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels")]
    [global::System.SerializableAttribute()]
    public class DashBoardPermissionEntity : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Unmapped elements for a DashBoardPermissionEntity are kept here across a round trip;
        /// field-based serialization skips them.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// AccountID is nullable, so null and 0 are distinct values here, unlike the plain long
        /// AccountId of the other two classes. Note the capital D in this wire name.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> AccountIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ControlBusinessObjectIdField;
        
        /// <summary>
        /// EndDate is nullable while StartDate is not. A missing StartDate deserializes to
        /// DateTime.MinValue and a missing EndDate to null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EndDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid PermissionIdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartDateField;
        
        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> AccountID {
            get {
                return this.AccountIDField;
            }
            set {
                // Nullable Equals treats two nulls as equal and null against any value as
                // different. Setting AccountID from null to 0 raises the event, and from null to
                // null does not.
                if ((this.AccountIDField.Equals(value) != true)) {
                    this.AccountIDField = value;
                    this.RaisePropertyChanged("AccountID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControlBusinessObjectId {
            get {
                return this.ControlBusinessObjectIdField;
            }
            set {
                // Both ControlBusinessObjectId and PermissionId are plain Guids, so absence reads
                // as Guid.Empty rather than null.
                if ((this.ControlBusinessObjectIdField.Equals(value) != true)) {
                    this.ControlBusinessObjectIdField = value;
                    this.RaisePropertyChanged("ControlBusinessObjectId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.EndDateField;
            }
            set {
                // EndDate follows the nullable rule. When both sides hold a date, comparison falls
                // to DateTime ticks, so a change of Kind alone is neither stored nor raised.
                if ((this.EndDateField.Equals(value) != true)) {
                    this.EndDateField = value;
                    this.RaisePropertyChanged("EndDate");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid PermissionId {
            get {
                return this.PermissionIdField;
            }
            set {
                if ((this.PermissionIdField.Equals(value) != true)) {
                    this.PermissionIdField = value;
                    this.RaisePropertyChanged("PermissionId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                // StartDate is compared by ticks. Moving it by one tick raises the event;
                // converting it to another Kind with the same ticks does not.
                if ((this.StartDateField.Equals(value) != true)) {
                    this.StartDateField = value;
                    this.RaisePropertyChanged("StartDate");
                }
            }
        }
        
        /// <summary>
        /// Adds and removes on this event never block. Contention between threads only costs extra
        /// loop passes.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    global::System.ComponentModel.PropertyChangedEventHandler value2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(propertyChanged2, value)));
                    // Each retry starts from the chain CompareExchange returned, not from a fresh
                    // read of the field, which keeps the loop to one memory read per pass.
                    propertyChanged = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, value2, propertyChanged2);
                } while ((object)propertyChanged != (object)propertyChanged2);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    // Removing a handler that was added twice drops only one copy, so it keeps
                    // being called until it is removed again.
                    global::System.ComponentModel.PropertyChangedEventHandler value2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, value2, propertyChanged2);
                } while ((object)propertyChanged != (object)propertyChanged2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy here guards against a concurrent unsubscribe nulling the field after
            // the check.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;

            if ((propertyChanged != null)) {
                // The property name passed in is the only payload. Handlers must read the new
                // value back from this entity.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// 交换证书实体
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ExchangeCertificate", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels")]
    [global::System.SerializableAttribute()]
    public class ExchangeCertificate : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Unknown elements for an ExchangeCertificate wait here until the object is serialized
        /// again.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Description, ObjectName and UserName are strings, so a missing element leaves null, and
        /// the setters compare them by reference.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        /// <summary>
        /// EndTime is nullable, so null is a distinct state that its setter tells apart from every
        /// DateTime, including DateTime.MinValue.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EndTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid FormIdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ObjectIdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObjectNameField;
        
        /// <summary>
        /// Status and UseTime are nullable ints. A missing element yields null rather than 0, and
        /// null to 0 counts as a change.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> StatusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> UseTimeField;
        
        /// <summary>
        /// UserGuid is nullable while FormId and ObjectId are not, so only UserGuid can record that
        /// no value was sent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> UserGuidField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNameField;
        
        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                // For example, EndTime null set to null returns early, but null set to
                // DateTime.MinValue raises EndTime.
                if ((this.EndTimeField.Equals(value) != true)) {
                    this.EndTimeField = value;
                    this.RaisePropertyChanged("EndTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid FormId {
            get {
                return this.FormIdField;
            }
            set {
                if ((this.FormIdField.Equals(value) != true)) {
                    this.FormIdField = value;
                    this.RaisePropertyChanged("FormId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ObjectId {
            get {
                return this.ObjectIdField;
            }
            set {
                if ((this.ObjectIdField.Equals(value) != true)) {
                    this.ObjectIdField = value;
                    this.RaisePropertyChanged("ObjectId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectName {
            get {
                return this.ObjectNameField;
            }
            set {
                // Assigning an ObjectName that is equal in text but a different instance raises
                // the event a second time.
                if ((object.ReferenceEquals(this.ObjectNameField, value) != true)) {
                    this.ObjectNameField = value;
                    this.RaisePropertyChanged("ObjectName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Status {
            get {
                return this.StatusField;
            }
            set {
                // Status from 1 to null raises the event, because a value compared with null is
                // unequal.
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> UseTime {
            get {
                return this.UseTimeField;
            }
            set {
                // UseTime uses the same nullable rule, so null and 0 are stored as different
                // values.
                if ((this.UseTimeField.Equals(value) != true)) {
                    this.UseTimeField = value;
                    this.RaisePropertyChanged("UseTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> UserGuid {
            get {
                return this.UserGuidField;
            }
            set {
                // A UserGuid of Guid.Empty is a value and not null, so changing null to Guid.Empty
                // raises the event.
                if ((this.UserGuidField.Equals(value) != true)) {
                    this.UserGuidField = value;
                    this.RaisePropertyChanged("UserGuid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNameField, value) != true)) {
                    this.UserNameField = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }
        
        /// <summary>
        /// Same compare-and-swap subscription as above, applied per ExchangeCertificate instance.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    global::System.ComponentModel.PropertyChangedEventHandler value2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(propertyChanged2, value)));
                    // A mismatch after the exchange means another thread won the race; the loop
                    // rebuilds value2 on that thread's chain.
                    propertyChanged = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, value2, propertyChanged2);
                } while ((object)propertyChanged != (object)propertyChanged2);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    // Remove builds a new chain without the handler; the handler is gone only once
                    // the exchange succeeds.
                    global::System.ComponentModel.PropertyChangedEventHandler value2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, value2, propertyChanged2);
                } while ((object)propertyChanged != (object)propertyChanged2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            // Capturing the chain first fixes the set of handlers for this raise, whatever other
            // threads subscribe meanwhile.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;

            if ((propertyChanged != null)) {
                // The raise is synchronous, so a slow handler delays the return of the setter that
                // triggered it.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// 关键字来源实体
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CnzzKeyword", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels")]
    [global::System.SerializableAttribute()]
    public class CnzzKeyword : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds elements outside this keyword-source contract so a round trip keeps them.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// ErrorCode and ErrorMessage travel inside the same record as the keyword fields, so error
        /// details arrive per item rather than as a fault. A missing ErrorCode deserializes as 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ErrorCodeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorMessageField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeywordEngineField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeywordNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeywordUrlField;
        
        /// <summary>
        /// SEKeywordID is a long, so a missing element leaves 0 in place of an id.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SEKeywordIDField;
        
        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                // Setting ErrorCode to its current value returns early, so clearing an
                // already-zero code raises nothing.
                if ((this.ErrorCodeField.Equals(value) != true)) {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }
        
        /// <summary>
        /// 错误信息
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage {
            get {
                return this.ErrorMessageField;
            }
            set {
                // ErrorMessage uses reference comparison: the same message text in a new string
                // instance is treated as a change.
                if ((object.ReferenceEquals(this.ErrorMessageField, value) != true)) {
                    this.ErrorMessageField = value;
                    this.RaisePropertyChanged("ErrorMessage");
                }
            }
        }
        
        /// <summary>
        /// 来源搜索引擎
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string KeywordEngine {
            get {
                return this.KeywordEngineField;
            }
            set {
                // KeywordEngine follows the same reference rule, and null over null is a no-op.
                if ((object.ReferenceEquals(this.KeywordEngineField, value) != true)) {
                    this.KeywordEngineField = value;
                    this.RaisePropertyChanged("KeywordEngine");
                }
            }
        }
        
        /// <summary>
        /// 关键词
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string KeywordName {
            get {
                return this.KeywordNameField;
            }
            set {
                // KeywordName changes are raised only when the reference changes.
                if ((object.ReferenceEquals(this.KeywordNameField, value) != true)) {
                    this.KeywordNameField = value;
                    this.RaisePropertyChanged("KeywordName");
                }
            }
        }
        
        /// <summary>
        /// 关键词推广URL
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string KeywordUrl {
            get {
                return this.KeywordUrlField;
            }
            set {
                // KeywordUrl is stored as given, with no parsing or validation in the setter.
                if ((object.ReferenceEquals(this.KeywordUrlField, value) != true)) {
                    this.KeywordUrlField = value;
                    this.RaisePropertyChanged("KeywordUrl");
                }
            }
        }
        
        /// <summary>
        /// 关键词唯一ID
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SEKeywordID {
            get {
                return this.SEKeywordIDField;
            }
            set {
                // Long comparison is by value: 0 to 0 returns early, and 0 to 42 stores 42 and
                // raises SEKeywordID.
                if ((this.SEKeywordIDField.Equals(value) != true)) {
                    this.SEKeywordIDField = value;
                    this.RaisePropertyChanged("SEKeywordID");
                }
            }
        }
        
        /// <summary>
        /// Same lock-free subscription loop; subscribers belong to this instance only.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    global::System.ComponentModel.PropertyChangedEventHandler value2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(propertyChanged2, value)));
                    // A lost race makes CompareExchange return the newer chain, and the retry
                    // combines onto it.
                    propertyChanged = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, value2, propertyChanged2);
                } while ((object)propertyChanged != (object)propertyChanged2);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    // An unknown handler leaves the chain unchanged, so removal never throws.
                    global::System.ComponentModel.PropertyChangedEventHandler value2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(propertyChanged2, value)));
                    propertyChanged = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, value2, propertyChanged2);
                } while ((object)propertyChanged != (object)propertyChanged2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy prevents a call on null if the last handler is removed concurrently.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;

            if ((propertyChanged != null)) {
                // Handlers see the new value, because every setter writes its field before calling
                // here.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
