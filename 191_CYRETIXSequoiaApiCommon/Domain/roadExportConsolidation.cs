using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/RoadExportConsolidation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/RoadExportConsolidation", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class roadExportConsolidation {
        
        private string masterField;
        
        private string vehicleRegistrationField;
        
        private string trailerNumberField;
        
        private System.DateTime transportDateField;
        
        private bool transportDateFieldSpecified;
        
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
        public string master {
            get {
                return this.masterField;
            }
            set {
                this.masterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string vehicleRegistration {
            get {
                return this.vehicleRegistrationField;
            }
            set {
                this.vehicleRegistrationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string trailerNumber {
            get {
                return this.trailerNumberField;
            }
            set {
                this.trailerNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=3)]
        public System.DateTime transportDate {
            get {
                return this.transportDateField;
            }
            set {
                this.transportDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transportDateSpecified {
            get {
                return this.transportDateFieldSpecified;
            }
            set {
                this.transportDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string masterUcr {
            get {
                return this.masterUcrField;
            }
            set {
                this.masterUcrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public unLocation deliveryDestinationPort {
            get {
                return this.deliveryDestinationPortField;
            }
            set {
                this.deliveryDestinationPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public country deliveryTransportCountry {
            get {
                return this.deliveryTransportCountryField;
            }
            set {
                this.deliveryTransportCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public transportMode deliveryTransportMode {
            get {
                return this.deliveryTransportModeField;
            }
            set {
                this.deliveryTransportModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string deliveryTransportIdentity {
            get {
                return this.deliveryTransportIdentityField;
            }
            set {
                this.deliveryTransportIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=11)]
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
