namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/AccountAddress")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/AccountAddress", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class accountAddress {
        
        private string street1Field;
        
        private string street2Field;
        
        private string street3Field;
        
        private string cityField;
        
        private string countyField;
        
        private string postCodeField;
        
        private string countryCodeField;
        
        private bool isPrimaryAddressField;
        
        private bool isPrimaryAddressFieldSpecified;
        
        private bool isAirwaybillField;
        
        private bool isAirwaybillFieldSpecified;
        
        private bool isInvoiceField;
        
        private bool isInvoiceFieldSpecified;
        
        private bool isWarehouseField;
        
        private bool isWarehouseFieldSpecified;
        
        private bool isConsigneeField;
        
        private bool isConsigneeFieldSpecified;
        
        private bool isShipperField;
        
        private bool isShipperFieldSpecified;
        
        private bool isCollectionField;
        
        private bool isCollectionFieldSpecified;
        
        private bool isDeliveryField;
        
        private bool isDeliveryFieldSpecified;
        
        private string telephoneField;
        
        private string faxField;
        
        private string descriptionField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string street1 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string street2 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string street3 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string city {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string county {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string postCode {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string countryCode {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool isPrimaryAddress {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPrimaryAddressSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool isAirwaybill {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAirwaybillSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool isInvoice {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isInvoiceSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool isWarehouse {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isWarehouseSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool isConsignee {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isConsigneeSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool isShipper {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isShipperSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool isCollection {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCollectionSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool isDelivery {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeliverySpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string telephone {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string fax {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string description {
            get;
            set;
        }
    }
}
