namespace CYRETIX.Sequoia.Api {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationClearanceNotification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationClearanceNotification", IsNullable=false)]
    public partial class declarationClearanceNotification {
        
        private declarationClearanceNotificationDeclarationType declarationTypeField;
        
        private string declarationUcrField;
        
        private string ucrPartNumberField;
        
        private string masterUcrField;
        
        private string traderReferenceField;
        
        private string entryVersionField;
        
        private string epuField;
        
        private string entryNumberField;
        
        private System.DateTime entryDateTimeField;
        
        private bool entryDateTimeFieldSpecified;
        
        private System.DateTime clearanceDateTimeField;
        
        private bool clearanceDateTimeFieldSpecified;
        
        private string icsField;
        
        private string jobReferenceField;

        private System.Collections.Generic.List<declarationClearanceNotificationExternalJobReference> externalReferencesField;

        public declarationClearanceNotification()
        {
            this.externalReferencesField = new System.Collections.Generic.List<declarationClearanceNotificationExternalJobReference>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public declarationClearanceNotificationDeclarationType declarationType {
            get {
                return this.declarationTypeField;
            }
            set {
                this.declarationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string declarationUcr {
            get {
                return this.declarationUcrField;
            }
            set {
                this.declarationUcrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ucrPartNumber {
            get {
                return this.ucrPartNumberField;
            }
            set {
                this.ucrPartNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string masterUcr {
            get {
                return this.masterUcrField;
            }
            set {
                this.masterUcrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string traderReference {
            get {
                return this.traderReferenceField;
            }
            set {
                this.traderReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string entryVersion {
            get {
                return this.entryVersionField;
            }
            set {
                this.entryVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string epu {
            get {
                return this.epuField;
            }
            set {
                this.epuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string entryNumber {
            get {
                return this.entryNumberField;
            }
            set {
                this.entryNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime entryDateTime {
            get {
                return this.entryDateTimeField;
            }
            set {
                this.entryDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entryDateTimeSpecified {
            get {
                return this.entryDateTimeFieldSpecified;
            }
            set {
                this.entryDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public System.DateTime clearanceDateTime {
            get {
                return this.clearanceDateTimeField;
            }
            set {
                this.clearanceDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clearanceDateTimeSpecified {
            get {
                return this.clearanceDateTimeFieldSpecified;
            }
            set {
                this.clearanceDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string ics {
            get {
                return this.icsField;
            }
            set {
                this.icsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string jobReference {
            get {
                return this.jobReferenceField;
            }
            set {
                this.jobReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        [System.Xml.Serialization.XmlArrayItemAttribute("externalJobReference", IsNullable=false)]
        public System.Collections.Generic.List<declarationClearanceNotificationExternalJobReference> externalReferences
        {
            get {
                return this.externalReferencesField;
            }
            set {
                this.externalReferencesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationClearanceNotification")]
    public partial class declarationClearanceNotificationExternalJobReference {
        
        private string codeField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
}
