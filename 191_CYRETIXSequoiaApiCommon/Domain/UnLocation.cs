using System;
using System.Xml.Serialization;


namespace CYRETIX.Sequoia.Api.Common.Domain {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/UnLocation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/UnLocation", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class unLocation {
        
        private string portCodeField;

        private PortType portTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute("iataPortCode", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("oceanPortCode", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("portType")]
        public string portCode {
            get {
                return this.portCodeField;
            }
            set {
                this.portCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PortType portType {
            get {
                return this.portTypeField;
            }
            set {
                this.portTypeField = value;
            }
        }
    }
}
