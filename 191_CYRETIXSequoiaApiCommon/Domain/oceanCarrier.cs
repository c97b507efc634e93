using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/OceanCarrier")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/OceanCarrier", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class oceanCarrier {
        
        private string carrierCodeField;

        private string nameField;

        private string street1Field;

        private string street2Field;

        private string street3Field;

        private string cityField;

        private string countyField;

        private string postCodeField;

        private string countryCodeField;

        private string contactNumberField;

        private string faxField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string carrierCode {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string street1 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string street2 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string street3 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string city {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string county {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string postCode {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string countryCode {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string contactNumber {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string fax {
            get;
            set;
        }
    }
}
