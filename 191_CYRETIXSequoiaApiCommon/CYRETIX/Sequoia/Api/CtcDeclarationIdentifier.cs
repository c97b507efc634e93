#pragma warning disable 1591

namespace CYRETIX.Sequoia.Api {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CtcDeclarationIdentifier")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CtcDeclarationIdentifier", IsNullable=false)]
    public partial class ctcDeclarationIdentifier {
        
        private ctcDeclarationIdentityType ctcDeclarationIdField;
        
        public ctcDeclarationIdentifier() {
            this.ctcDeclarationIdField = new ctcDeclarationIdentityType();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ctcDeclarationIdentityType ctcDeclarationId {
            get {
                return this.ctcDeclarationIdField;
            }
            set {
                this.ctcDeclarationIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CtcDeclarationIdentityType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CtcDeclarationIdentityType", IsNullable=true)]
    public partial class ctcDeclarationIdentityType {
        
        private string itemField;
        
        private CtcDeclarationItemChoiceType itemElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("localReferenceNumber", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("traderRefUcr", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CtcDeclarationItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
