using System;
using System.Xml.Serialization;


namespace CYRETIX.Sequoia.Api.Common.Domain {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ShipmentIdentifier")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/ShipmentIdentifier", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class shipmentIdentifier {
        
        private shipmentIdentityType shipmentIdentityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public shipmentIdentityType shipmentIdentity {
            get {
                return this.shipmentIdentityField;
            }
            set {
                this.shipmentIdentityField = value;
            }
        }
    }
}
