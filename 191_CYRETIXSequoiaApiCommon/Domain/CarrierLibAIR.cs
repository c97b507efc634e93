using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace CYRETIX.Sequoia.Api.Common.Domain {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Shipment")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/Shipment", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class shipment {
        
        private string shipmentTypeField;
        
        private string shipmentCategoryField;

        private string shipmentReferenceField;

        private object shipmentStateField;

        private unLocation originPortField;

        private unLocation destinationPortField;

        private account consignorField;

        private account consigneeField;

        private object itemField;

        private unLocation deliveryDestinationPortField;

        private string deliveryTransportCountryField;

        private transportMode deliveryTransportModeField;

        private shed deliveryDestinationShedField;

        private System.DateTime shipmentDateField;

        private bool shipmentDateFieldSpecified;

        private string packagesField;

        private float grossWeightField;
        
        private bool grossWeightFieldSpecified;

        private string goodsDescriptionField;

        private string masterField;

        private string houseField;

        private string masterUcrField;

        private System.DateTime masterUcrClosedDateTimeField;

        private bool masterUcrClosedDateTimeFieldSpecified;

        private System.DateTime shipmentStateDateTimeField;

        private bool shipmentStateDateTimeFieldSpecified;

        private string deliveryTransportIdentityField;

        private System.DateTime deliveryDestinationDateField;

        private bool deliveryDestinationDateFieldSpecified;

        private System.Collections.Generic.List<string> containersField;

        private string fhlStatusField;

        private System.DateTime fhlStatusDateTimeField;

        private bool fhlStatusDateTimeFieldSpecified;

        private bool isDeletedField;

        private bool isDeletedFieldSpecified;

        private System.DateTime createdOnField;

        private bool createdOnFieldSpecified;

        private System.DateTime modifiedOnField;

        private bool modifiedOnFieldSpecified;

        public void SetAirShipment(airShipment airShipment)
        {
            Item = airShipment;
        }

        public void SetOceanShipment(oceanShipment oceanShipment)
        {
            Item = oceanShipment;
        }

        public void SetRoadShipment(roadShipment roadShipment)
        {
            Item = roadShipment;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string shipmentType {
            get {
                return this.shipmentTypeField;
            }
            set {
                this.shipmentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string shipmentCategory {
            get {
                return this.shipmentCategoryField;
            }
            set {
                this.shipmentCategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string shipmentReference {
            get {
                return this.shipmentReferenceField;
            }
            set {
                this.shipmentReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public object shipmentState {
            get {
                return this.shipmentStateField;
            }
            set {
                this.shipmentStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public unLocation originPort {
            get {
                return this.originPortField;
            }
            set {
                this.originPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public unLocation destinationPort {
            get {
                return this.destinationPortField;
            }
            set {
                this.destinationPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public account consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public account consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("air", typeof(airShipment), Order=8)]
        [System.Xml.Serialization.XmlElementAttribute("ocean", typeof(oceanShipment), Order=8)]
        [System.Xml.Serialization.XmlElementAttribute("road", typeof(roadShipment), Order=8)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public unLocation deliveryDestinationPort {
            get {
                return this.deliveryDestinationPortField;
            }
            set {
                this.deliveryDestinationPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string deliveryTransportCountry {
            get {
                return this.deliveryTransportCountryField;
            }
            set {
                this.deliveryTransportCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public transportMode deliveryTransportMode {
            get {
                return this.deliveryTransportModeField;
            }
            set {
                this.deliveryTransportModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public shed deliveryDestinationShed {
            get {
                return this.deliveryDestinationShedField;
            }
            set {
                this.deliveryDestinationShedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public System.DateTime shipmentDate {
            get {
                return this.shipmentDateField;
            }
            set {
                this.shipmentDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shipmentDateSpecified {
            get {
                return this.shipmentDateFieldSpecified;
            }
            set {
                this.shipmentDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=14)]
        public string packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public float grossWeight {
            get {
                return this.grossWeightField;
            }
            set {
                this.grossWeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossWeightSpecified {
            get {
                return this.grossWeightFieldSpecified;
            }
            set {
                this.grossWeightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string master {
            get {
                return this.masterField;
            }
            set {
                this.masterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string house {
            get {
                return this.houseField;
            }
            set {
                this.houseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string masterUcr {
            get {
                return this.masterUcrField;
            }
            set {
                this.masterUcrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public System.DateTime masterUcrClosedDateTime {
            get {
                return this.masterUcrClosedDateTimeField;
            }
            set {
                this.masterUcrClosedDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool masterUcrClosedDateTimeSpecified {
            get {
                return this.masterUcrClosedDateTimeFieldSpecified;
            }
            set {
                this.masterUcrClosedDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public System.DateTime shipmentStateDateTime {
            get {
                return this.shipmentStateDateTimeField;
            }
            set {
                this.shipmentStateDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shipmentStateDateTimeSpecified {
            get {
                return this.shipmentStateDateTimeFieldSpecified;
            }
            set {
                this.shipmentStateDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string deliveryTransportIdentity {
            get {
                return this.deliveryTransportIdentityField;
            }
            set {
                this.deliveryTransportIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=23)]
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
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=24)]
        [System.Xml.Serialization.XmlArrayItemAttribute("containerNumber", IsNullable=false)]
        public System.Collections.Generic.List<string> containers {
            get {
                return this.containersField;
            }
            set {
                this.containersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=25)]
        public string fhlStatus {
            get {
                return this.fhlStatusField;
            }
            set {
                this.fhlStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public System.DateTime fhlStatusDateTime {
            get {
                return this.fhlStatusDateTimeField;
            }
            set {
                this.fhlStatusDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fhlStatusDateTimeSpecified {
            get {
                return this.fhlStatusDateTimeFieldSpecified;
            }
            set {
                this.fhlStatusDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public bool isDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeletedSpecified {
            get {
                return this.isDeletedFieldSpecified;
            }
            set {
                this.isDeletedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public System.DateTime createdOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createdOnSpecified {
            get {
                return this.createdOnFieldSpecified;
            }
            set {
                this.createdOnFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public System.DateTime modifiedOn {
            get {
                return this.modifiedOnField;
            }
            set {
                this.modifiedOnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifiedOnSpecified {
            get {
                return this.modifiedOnFieldSpecified;
            }
            set {
                this.modifiedOnFieldSpecified = value;
            }
        }
    }
}
