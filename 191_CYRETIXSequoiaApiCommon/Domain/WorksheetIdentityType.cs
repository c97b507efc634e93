using System;
using System.Xml.Serialization;


namespace CYRETIX.Sequoia.Api.Common.Domain {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/WorksheetIdentityType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/WorksheetIdentityType", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class worksheetIdentityType {
        
        private string worksheetReferenceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="worksheetReference")]
        public string WorksheetReference {
            get {
                return this.worksheetReferenceField;
            }
            set {
                this.worksheetReferenceField = value;
            }
        }
    }
}
