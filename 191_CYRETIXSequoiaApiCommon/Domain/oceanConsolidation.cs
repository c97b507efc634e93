using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/OceanConsolidation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/OceanConsolidation", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class oceanConsolidation {
        
        private string categoryField;
        
        private string masterField;
        
        private string houseField;
        
        private oceanCarrier oceanCarrierField;
        
        private string vesselField;
        
        private string voyageField;
        
        private System.DateTime voyageDateField;
        
        private bool voyageDateFieldSpecified;
        
        private string masterUcrField;
        
        private double maxGrossWeightField;
        
        private bool maxGrossWeightFieldSpecified;
        
        private System.DateTime closeOutDateTimeField;
        
        private bool closeOutDateTimeFieldSpecified;
        
        private unLocation deliveryDestinationPortField;
        
        private country deliveryTransportCountryField;
        
        private transportMode deliveryTransportModeField;
        
        private string deliveryTransportIdentityField;
        
        private System.DateTime deliveryDestinationDateField;
        
        private bool deliveryDestinationDateFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string master {
            get {
                return this.masterField;
            }
            set {
                this.masterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string house {
            get {
                return this.houseField;
            }
            set {
                this.houseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public oceanCarrier oceanCarrier {
            get {
                return this.oceanCarrierField;
            }
            set {
                this.oceanCarrierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string vessel {
            get {
                return this.vesselField;
            }
            set {
                this.vesselField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string voyage {
            get {
                return this.voyageField;
            }
            set {
                this.voyageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=6)]
        public System.DateTime voyageDate {
            get {
                return this.voyageDateField;
            }
            set {
                this.voyageDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voyageDateSpecified {
            get {
                return this.voyageDateFieldSpecified;
            }
            set {
                this.voyageDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string masterUcr {
            get {
                return this.masterUcrField;
            }
            set {
                this.masterUcrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public double maxGrossWeight {
            get {
                return this.maxGrossWeightField;
            }
            set {
                this.maxGrossWeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxGrossWeightSpecified {
            get {
                return this.maxGrossWeightFieldSpecified;
            }
            set {
                this.maxGrossWeightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public System.DateTime closeOutDateTime {
            get {
                return this.closeOutDateTimeField;
            }
            set {
                this.closeOutDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool closeOutDateTimeSpecified {
            get {
                return this.closeOutDateTimeFieldSpecified;
            }
            set {
                this.closeOutDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public unLocation deliveryDestinationPort {
            get {
                return this.deliveryDestinationPortField;
            }
            set {
                this.deliveryDestinationPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public country deliveryTransportCountry {
            get {
                return this.deliveryTransportCountryField;
            }
            set {
                this.deliveryTransportCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public transportMode deliveryTransportMode {
            get {
                return this.deliveryTransportModeField;
            }
            set {
                this.deliveryTransportModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string deliveryTransportIdentity {
            get {
                return this.deliveryTransportIdentityField;
            }
            set {
                this.deliveryTransportIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=14)]
        public System.DateTime deliveryDestinationDate {
            get {
                return this.deliveryDestinationDateField;
            }
            set {
                this.deliveryDestinationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveryDestinationDateSpecified {
            get {
                return this.deliveryDestinationDateFieldSpecified;
            }
            set {
                this.deliveryDestinationDateFieldSpecified = value;
            }
        }
    }
}
