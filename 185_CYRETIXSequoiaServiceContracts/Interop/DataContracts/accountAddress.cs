namespace CYRETIX.Sequoia.Service.Contracts.Interop.DataContracts
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute("accountAddress", Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    public class accountAddress {
        
        private string street1Field;
        
        private string street2Field;
        
        private string street3Field;
        
        private string cityField;
        
        private string countyField;
        
        private string postCodeField;
        
        private string countryCodeField;
        
        private bool isPrimaryAddressField;
        
        private bool isPrimaryAddressFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string street1 {
            get {
                return this.street1Field;
            }
            set {
                this.street1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string street2 {
            get {
                return this.street2Field;
            }
            set {
                this.street2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string street3 {
            get {
                return this.street3Field;
            }
            set {
                this.street3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string county {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string postCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string countryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool isPrimaryAddress {
            get {
                return this.isPrimaryAddressField;
            }
            set {
                this.isPrimaryAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPrimaryAddressSpecified {
            get {
                return this.isPrimaryAddressFieldSpecified;
            }
            set {
                this.isPrimaryAddressFieldSpecified = value;
            }
        }
    }
}
