using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/RoadImportConsolidation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/RoadImportConsolidation", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class roadImportConsolidation {
        
        private string masterField;
        
        private string vehicleRegistrationField;
        
        private string trailerNumberField;
        
        private System.DateTime transportDateField;
        
        private bool transportDateFieldSpecified;
        
        private string masterUcrField;
        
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
    }
}
