namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationGbIdentifier")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbIdentifier", IsNullable=false)]
    public class declarationIdentifier {
        
        private declarationGbIdentityType declarationIdentityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public declarationGbIdentityType declarationIdentity {
            get {
                return this.declarationIdentityField;
            }
            set {
                this.declarationIdentityField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbIdentityType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbIdentityType", IsNullable=true)]
    public class declarationGbIdentityType {
        
        private string declarationUcrField;
        
        private string declarationUcrPartNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string declarationUcr {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string declarationUcrPartNumber {
            get;
            set;
        }
    }
}
