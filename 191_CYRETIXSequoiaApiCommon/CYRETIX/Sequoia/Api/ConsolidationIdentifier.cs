#pragma warning disable 1591

namespace CYRETIX.Sequoia.Api {
    using CYRETIX.Sequoia.Api.Common.Domain;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ConsolidationIdentifier")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/ConsolidationIdentifier", IsNullable=false)]
    public partial class consolidationIdentifier {
        
        private consolidationIdentityType consolidationIdentityField;
        
        public consolidationIdentifier() {
            this.consolidationIdentityField = new consolidationIdentityType();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public consolidationIdentityType consolidationIdentity {
            get {
                return this.consolidationIdentityField;
            }
            set {
                this.consolidationIdentityField = value;
            }
        }
    }
}
