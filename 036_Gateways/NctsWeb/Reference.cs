/*
 * Defines the XML request and response shapes exchanged with a web service whose XML namespace is
 * set on each class. Requests carry a transaction id or a message string. Responses carry a
 * MessageHeader, a transaction id, time stamps and arrays of ResponseSummary or ResponseMessage
 * items. Every class follows one pattern: a private backing field per property, a setter that
 * stores the value and then raises PropertyChanged with the property's name, and a
 * RaisePropertyChanged helper. The XmlElement Order values fix the element sequence XmlSerializer
 * writes. No class validates or converts values, so callers must parse numeric strings and
 * interpret time stamps themselves.
 */
namespace CYRETIX.Sequoia.Gateways.Ncts.NctsWeb {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.quasalix.gov.uk/ncts")]
    public partial class GetByTransactionIdRequest : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Null until assigned. XmlSerializer leaves a null string element out of the output rather
        /// than writing it empty.
        /// </summary>
        private string transactionIdField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string transactionId {
            get {
                // Returns the stored value with no defaulting or trimming, so a deserialized value
                // comes back exactly as read.
                return this.transactionIdField;
            }
            set {
                // The field is written before the event fires, so handlers that read transactionId
                // see the new value.
                this.transactionIdField = value;
                // Raised on every assignment, including one that repeats the current value,
                // because there is no equality check.
                this.RaisePropertyChanged("transactionId");
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local means the null test and the call use the same
            // handler list, even if another thread unsubscribes in between.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // The sender is this instance, and the event argument carries the lower-case
                // property name passed by the setter.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.quasalix.gov.uk/ncts")]
    public partial class TransactionStatusResponse : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds a reference to a MessageHeader, the type also used by SubmissionResponse and
        /// PollingResponse. Changes made inside the header raise the header's own PropertyChanged,
        /// not this one.
        /// </summary>
        private MessageHeader headerField;
        
        private string transactionIdField;
        
        /// <summary>
        /// DateTime is a value type with no matching Specified flag, so it is always written. An
        /// unset value goes out as DateTime.MinValue.
        /// </summary>
        private System.DateTime creationTimeField;
        
        /// <summary>
        /// The array carries XmlElement rather than XmlArray, so it is written as repeated
        /// responseSummaries elements directly inside this element, with no wrapper. A null array
        /// writes none.
        /// </summary>
        private ResponseSummary[] responseSummariesField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MessageHeader header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
                // Raised only when the whole header reference is replaced.
                this.RaisePropertyChanged("header");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string transactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
                this.RaisePropertyChanged("transactionId");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime creationTime {
            get {
                return this.creationTimeField;
            }
            set {
                this.creationTimeField = value;
                this.RaisePropertyChanged("creationTime");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("responseSummaries", Order=3)]
        public ResponseSummary[] responseSummaries {
            get {
                return this.responseSummariesField;
            }
            set {
                // Replacing the array raises the event. Writing into an element of the existing
                // array does not, because only the reference passes through this setter.
                this.responseSummariesField = value;
                this.RaisePropertyChanged("responseSummaries");
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // Each class has its own copy of this helper and event, with no shared base class, so
            // a change to the pattern must be made in every class.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.quasalix.gov.uk/ncts")]
    public partial class ResponseSummary : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Held as a string although the schema type is nonNegativeInteger, so values of any length
        /// fit. Callers must parse it themselves and handle text that is not numeric.
        /// </summary>
        private string sequenceNumberField;
        
        /// <summary>
        /// When unset this is DateTime.MinValue, and it is still written.
        /// </summary>
        private System.DateTime receiptTimeField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=0)]
        public string sequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
                this.RaisePropertyChanged("sequenceNumber");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime receiptTime {
            get {
                return this.receiptTimeField;
            }
            set {
                this.receiptTimeField = value;
                this.RaisePropertyChanged("receiptTime");
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.quasalix.gov.uk/ncts")]
    public partial class MessageHeader : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// A null userId leaves that element out of the written header.
        /// </summary>
        private string userIdField;
        
        /// <summary>
        /// Comes second in element order, after userId. Like the other DateTime fields here it has
        /// no Specified flag and is always written.
        /// </summary>
        private System.DateTime timestampField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
                this.RaisePropertyChanged("userId");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
                this.RaisePropertyChanged("timestamp");
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.quasalix.gov.uk/ncts")]
    public partial class TransactionStatusRequest : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// This is the request's only field, so a request with a null transactionId serializes to
        /// an element with no children.
        /// </summary>
        private string transactionIdField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string transactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
                this.RaisePropertyChanged("transactionId");
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.quasalix.gov.uk/ncts")]
    public partial class SubmissionResponse : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// The header comes first and transactionId second in the written XML, as set by the Order
        /// values below.
        /// </summary>
        private MessageHeader headerField;
        
        /// <summary>
        /// Uses the same string type that TransactionStatusRequest and GetByTransactionIdRequest
        /// take, so the value can be passed on without conversion.
        /// </summary>
        private string transactionIdField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MessageHeader header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
                this.RaisePropertyChanged("header");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string transactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
                this.RaisePropertyChanged("transactionId");
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.quasalix.gov.uk/ncts")]
    public partial class SubmissionRequest : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Written as the text of one message element. XmlSerializer escapes characters such as
        /// &lt; and &amp;, so a message that is itself XML travels as escaped text, not as child
        /// elements.
        /// </summary>
        private string messageField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
                this.RaisePropertyChanged("message");
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.quasalix.gov.uk/ncts")]
    public partial class PollingResponse : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        private MessageHeader headerField;
        
        /// <summary>
        /// Another nonNegativeInteger kept as a string. Any numeric comparison must parse it first,
        /// since ordinal string comparison puts "10" before "9".
        /// </summary>
        private string highestReturnedField;
        
        /// <summary>
        /// Meaningful only together with moreAvailableSpecified. XmlSerializer writes this element
        /// only when that flag is true, and sets the flag when it reads the element.
        /// </summary>
        private bool moreAvailableField;
        
        /// <summary>
        /// Defaults to false, so assigning moreAvailable = true alone still leaves the element out
        /// when writing; this flag must be set to true as well.
        /// </summary>
        private bool moreAvailableFieldSpecified;
        
        /// <summary>
        /// Written flat like responseSummaries: each ResponseMessage becomes a repeated messages
        /// element. When no messages element is present the array can stay null, so check for null
        /// before iterating.
        /// </summary>
        private ResponseMessage[] messagesField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MessageHeader header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
                this.RaisePropertyChanged("header");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=1)]
        public string highestReturned {
            get {
                return this.highestReturnedField;
            }
            set {
                this.highestReturnedField = value;
                this.RaisePropertyChanged("highestReturned");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool moreAvailable {
            get {
                return this.moreAvailableField;
            }
            set {
                this.moreAvailableField = value;
                this.RaisePropertyChanged("moreAvailable");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool moreAvailableSpecified {
            // XmlIgnore keeps this flag out of the XML itself. It serves only as the presence
            // switch for moreAvailable.
            get {
                return this.moreAvailableFieldSpecified;
            }
            set {
                this.moreAvailableFieldSpecified = value;
                this.RaisePropertyChanged("moreAvailableSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("messages", Order=3)]
        public ResponseMessage[] messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
                this.RaisePropertyChanged("messages");
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.quasalix.gov.uk/ncts")]
    public partial class ResponseMessage : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Kept as text, so the received value, including any leading zeros, is preserved exactly
        /// as read.
        /// </summary>
        private string sequenceNumberField;
        
        /// <summary>
        /// Links the message to a transaction id of the kind returned in SubmissionResponse and
        /// TransactionStatusResponse. It stays null if the element was absent.
        /// </summary>
        private string transactionIdField;
        
        /// <summary>
        /// The payload as plain text. XmlSerializer has already unescaped any markup on reading, so
        /// callers receive the original characters.
        /// </summary>
        private string bodyField;
        
        private System.DateTime receiptTimeField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=0)]
        public string sequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
                this.RaisePropertyChanged("sequenceNumber");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string transactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
                this.RaisePropertyChanged("transactionId");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
                this.RaisePropertyChanged("body");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime receiptTime {
            get {
                return this.receiptTimeField;
            }
            set {
                this.receiptTimeField = value;
                this.RaisePropertyChanged("receiptTime");
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // A handler that throws propagates out of the setter that raised the event, so a
            // failing subscriber can interrupt deserialization or any caller that assigns a
            // property.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
