using System;
using System.Xml.Serialization;


namespace CYRETIX.Sequoia.Api.Common.Domain {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/TransportMode")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/TransportMode", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class transportMode {
        
        private string modeOfTransportCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string modeOfTransportCode {
            get {
                return this.modeOfTransportCodeField;
            }
            set {
                this.modeOfTransportCodeField = value;
            }
        }
    }
}
