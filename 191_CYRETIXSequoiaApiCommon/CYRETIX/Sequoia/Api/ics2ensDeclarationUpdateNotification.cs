namespace CYRETIX.Sequoia.Api {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/ensDeclarationUpdateNotification")]
    [System.Xml.Serialization.XmlRootAttribute("ics2ensDeclarationUpdateNotification", Namespace="cyretix.org.uk/Sequoia/ics2/ensDeclarationUpdateNotification", IsNullable=false)]
    public partial class ics2ensDeclarationUpdateNotification {
        
        private string localReferenceNumberField;
        
        private string movementReferenceNumberField;
        
        private string statusField;
        
        private System.DateTime statusDateTimeField;
        
        private string transportDocumentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string localReferenceNumber {
            get {
                return this.localReferenceNumberField;
            }
            set {
                this.localReferenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string movementReferenceNumber {
            get {
                return this.movementReferenceNumberField;
            }
            set {
                this.movementReferenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime statusDateTime {
            get {
                return this.statusDateTimeField;
            }
            set {
                this.statusDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string transportDocument {
            get {
                return this.transportDocumentField;
            }
            set {
                this.transportDocumentField = value;
            }
        }
    }
}
