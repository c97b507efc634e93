/*
 * Defines classes that XmlSerializer maps to and from XML: a POP3 reader's settings and one
 * processor entry with its readers, writers and attributes. Each class keeps one private field per
 * property and does no checking or conversion, so values stay as read.
 */
namespace CYRETIX.Sequoia.EP.AzureAd {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Root element with no namespace. XmlSerialisationHelper deserializes a reader's
    /// customReaderConfiguration text into this type, sets clientId, tenantId, key and userName,
    /// and serializes it back, so the other fields keep their values.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class pop3EmailReaderConfiguration {
        private string hostNameField;
        private string portField;
        private bool useSslField;
        private string userNameField;
        private string passwordField;
        private string pollIntervalField;
        private string m_TenantIdField;
        private string clientIdField;
        private string keyField;
        private pop3EmailReaderConfigurationScopes scopesField;
        
        public string hostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        /// <summary>
        /// Port and poll interval stay strings, so XmlSerializer accepts any text for them;
        /// whatever reads them must parse them itself.
        /// </summary>
        public string port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer reads this with xsd:boolean rules, so only true, false, 1 or 0 are
        /// accepted and other text makes deserialization throw; a missing element leaves it false.
        /// </summary>
        public bool useSsl {
            get {
                return this.useSslField;
            }
            set {
                this.useSslField = value;
            }
        }
        
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string pollInterval {
            get {
                return this.pollIntervalField;
            }
            set {
                this.pollIntervalField = value;
            }
        }
        
        public string tenantId {
            get {
                return this.m_TenantIdField;
            }
            set {
                this.m_TenantIdField = value;
            }
        }
        
        public string clientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <summary>
        /// Null when the scopes element is absent, and then the element is left out when the object
        /// is written back.
        /// </summary>
        public pop3EmailReaderConfigurationScopes scopes {
            get {
                return this.scopesField;
            }
            set {
                this.scopesField = value;
            }
        }
    }
    
    /// <summary>
    /// Has no XmlRoot attribute, so it is read and written only as a child element of an enclosing
    /// type, never as a document of its own.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class configurationProcessor {
        
        private string customProcessorConfigurationField;
        
        private configurationProcessorInputReaders inputReadersField;
        
        private configurationProcessorOutputWriter[] outputWritersField;
        
        private bool enabledField;
        
        private string nameField;
        
        private string descriptionField;
        
        private string identifierField;
        
        private ushort shutDownTimeoutField;
        
        /// <summary>
        /// A plain string, so any &lt; and &gt; in it are escaped when written;
        /// XmlSerialisationHelper undoes that after placing CDATA markers here.
        /// </summary>
        public string customProcessorConfiguration {
            get {
                return this.customProcessorConfigurationField;
            }
            set {
                this.customProcessorConfigurationField = value;
            }
        }
        
        public configurationProcessorInputReaders inputReaders {
            get {
                return this.inputReadersField;
            }
            set {
                this.inputReadersField = value;
            }
        }
        
        /// <summary>
        /// Written as an outputWriters element with one outputWriter per array entry; file order is
        /// array order, which XmlSerialisationHelper relies on by indexing writers by position.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("outputWriter", IsNullable=false)]
        public configurationProcessorOutputWriter[] outputWriters {
            get {
                return this.outputWritersField;
            }
            set {
                this.outputWritersField = value;
            }
        }
        
        /// <summary>
        /// This and the next four properties are XML attributes of the processor element, not child
        /// elements; a missing enabled attribute reads as false.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        /// <summary>
        /// As a ushort the attribute must be a whole number from 0 to 65535, otherwise
        /// deserialization throws.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort shutDownTimeout {
            get {
                return this.shutDownTimeoutField;
            }
            set {
                this.shutDownTimeoutField = value;
            }
        }
    }
}
