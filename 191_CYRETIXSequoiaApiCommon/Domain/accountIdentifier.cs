namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/AccountIdentifier")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/AccountIdentifier", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class accountIdentifier {
        
        private accountIdentityType identifierField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public accountIdentityType identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
    }
}
