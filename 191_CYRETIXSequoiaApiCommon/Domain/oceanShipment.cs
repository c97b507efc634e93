using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/OceanShipment")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/OceanShipment", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class oceanShipment {
        
        private oceanCarrier oceanCarrierField;

        private string voyageField;

        private string vesselField;

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string voyage {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string vessel {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public oceanCarrier oceanCarrier {
            get {
                return this.oceanCarrierField;
            }
            set {
                this.oceanCarrierField = value;
            }
        }
    }
}
