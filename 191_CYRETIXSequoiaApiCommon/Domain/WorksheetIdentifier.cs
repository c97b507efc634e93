using System;
using System.Xml.Serialization;


namespace CYRETIX.Sequoia.Api.Common.Domain {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/WorksheetIdentifier")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/WorksheetIdentifier", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class worksheetIdentifier {
        
        private worksheetIdentityType worksheetIdentityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="worksheetIdentity")]
        public worksheetIdentityType WorksheetIdentity {
            get {
                return this.worksheetIdentityField;
            }
            set {
                this.worksheetIdentityField = value;
            }
        }
    }
}
