using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/RoadShipment")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/RoadShipment", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class roadShipment {
        
        private string vehicleRegistrationField;

        private string trailerNumberField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string vehicleRegistration {
            get {
                return this.vehicleRegistrationField;
            }
            set {
                this.vehicleRegistrationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string trailerNumber {
            get {
                return this.trailerNumberField;
            }
            set {
                this.trailerNumberField = value;
            }
        }
    }
}
