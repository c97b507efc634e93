namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/QuanebexInventoryIdentifier")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/QuanebexInventoryIdentifier", IsNullable=false)]
    public partial class quanebexInventoryIdentifier {
        
        private string airwaybillPrefixField;
        
        private string airwaybillMasterField;
        
        private string airwaybillHouseField;
        
        private string splitRefField;
        
        private string shedCodeField;
        
        private string shedLocationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string airwaybillPrefix {
            get {
                return this.airwaybillPrefixField;
            }
            set {
                this.airwaybillPrefixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string airwaybillMaster {
            get {
                return this.airwaybillMasterField;
            }
            set {
                this.airwaybillMasterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string airwaybillHouse {
            get {
                return this.airwaybillHouseField;
            }
            set {
                this.airwaybillHouseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string splitRef {
            get {
                return this.splitRefField;
            }
            set {
                this.splitRefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string shedCode {
            get {
                return this.shedCodeField;
            }
            set {
                this.shedCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string shedLocation {
            get {
                return this.shedLocationField;
            }
            set {
                this.shedLocationField = value;
            }
        }
    }
}
