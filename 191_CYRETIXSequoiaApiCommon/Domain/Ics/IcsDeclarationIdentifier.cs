namespace CYRETIX.Sequoia.Api.Common.Domain.Ics {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ics2/declarationIdentifier")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/ics2/declarationIdentifier", IsNullable=false)]
    public class icsDeclarationIdentifier {
        
        private icsDeclarationIdentityType icsDeclarationIdentityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public icsDeclarationIdentityType icsDeclarationIdentity {
            get {
                return this.icsDeclarationIdentityField;
            }
            set {
                this.icsDeclarationIdentityField = value;
            }
        }
    }
}
