using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationResponseRequest")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class declarationReferenceDucr {
        private string declarationUcrField;
        private string declarationUcrPartNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string declarationUcr {
            get {
                return this.declarationUcrField;
            }
            set {
                this.declarationUcrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string declarationUcrPartNumber {
            get {
                return this.declarationUcrPartNumberField;
            }
            set {
                this.declarationUcrPartNumberField = value;
            }
        }
    }
}
