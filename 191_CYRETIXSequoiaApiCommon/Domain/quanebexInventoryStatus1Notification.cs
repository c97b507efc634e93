namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/QuanebexInventorySchema.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/QuanebexInventorySchema.xsd", IsNullable=false)]
    public partial class quanebexInventoryStatus1Notification {
        
        private string shedField;
        
        private string arrivalPortField;
        
        private string masterAirwayBillPrefixField;
        
        private string masterAirwayBillNumberField;
        
        private string houseAirwayBillNumberField;
        
        private string splitReferenceNumberField;
        
        private string nominatedAgentField;
        
        private System.DateTime status1DateTimeField;
        
        private bool status1DateTimeFieldSpecified;
        
        private string piecesExpectedField;
        
        private string externalReferenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string shed {
            get {
                return this.shedField;
            }
            set {
                this.shedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string arrivalPort {
            get {
                return this.arrivalPortField;
            }
            set {
                this.arrivalPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string masterAirwayBillPrefix {
            get {
                return this.masterAirwayBillPrefixField;
            }
            set {
                this.masterAirwayBillPrefixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string masterAirwayBillNumber {
            get {
                return this.masterAirwayBillNumberField;
            }
            set {
                this.masterAirwayBillNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string houseAirwayBillNumber {
            get {
                return this.houseAirwayBillNumberField;
            }
            set {
                this.houseAirwayBillNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string splitReferenceNumber {
            get {
                return this.splitReferenceNumberField;
            }
            set {
                this.splitReferenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string nominatedAgent {
            get {
                return this.nominatedAgentField;
            }
            set {
                this.nominatedAgentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime status1DateTime {
            get {
                return this.status1DateTimeField;
            }
            set {
                this.status1DateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status1DateTimeSpecified {
            get {
                return this.status1DateTimeFieldSpecified;
            }
            set {
                this.status1DateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=8)]
        public string piecesExpected {
            get {
                return this.piecesExpectedField;
            }
            set {
                this.piecesExpectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string externalReference {
            get {
                return this.externalReferenceField;
            }
            set {
                this.externalReferenceField = value;
            }
        }
    }
}
