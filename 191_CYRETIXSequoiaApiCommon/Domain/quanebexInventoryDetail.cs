namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/QuanebexInventoryDetail")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/QuanebexInventoryDetail", IsNullable=false)]
    public partial class quanebexInventoryDetail {
        
        private quanebexInventoryDetailConsignmentType consignmentTypeField;
        
        private quanebexInventoryDetailConsignmentStatus consignmentStatusField;
        
        private quanebexInventoryDetailCustomsStatus customsStatusField;
        
        private bool customsStatusFieldSpecified;
        
        private string shedCodeField;
        
        private string shedLocationField;
        
        private string airwaybillPrefixField;
        
        private string airwaybillMasterField;
        
        private string airwaybillHouseField;
        
        private string airwaybillSplitReferenceField;
        
        private string originField;
        
        private string destinationField;
        
        private string nominatedAgentField;
        
        private System.Nullable<int> piecesExpectedField;
        
        private int piecesReceivedField;
        
        private System.Nullable<System.DateTime> status1Field;
        
        private bool status1FieldSpecified;
        
        private int piecesDeliveredField;
        
        private System.Nullable<decimal> grossWeightField;
        
        private bool grossWeightFieldSpecified;
        
        private sdc sdcCodeField;
        
        private airCarrier airCarrierField;
        
        private string flightNumberField;
        
        private System.Nullable<System.DateTime> flightDateField;
        
        private bool flightDateFieldSpecified;
        
        private string goodsDescriptionField;
        
        private System.Nullable<bool> status2Field;
        
        private bool status2FieldSpecified;
        
        private string consolReferenceField;
        
        private string releaseNoteCommentsField;
        
        private string externalReferenceField;
        
        private System.DateTime createdOnField;
        
        private System.Nullable<System.DateTime> lastModifiedField;
        
        private bool lastModifiedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public quanebexInventoryDetailConsignmentType consignmentType {
            get {
                return this.consignmentTypeField;
            }
            set {
                this.consignmentTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public quanebexInventoryDetailConsignmentStatus consignmentStatus {
            get {
                return this.consignmentStatusField;
            }
            set {
                this.consignmentStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public quanebexInventoryDetailCustomsStatus customsStatus {
            get {
                return this.customsStatusField;
            }
            set {
                this.customsStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customsStatusSpecified {
            get {
                return this.customsStatusFieldSpecified;
            }
            set {
                this.customsStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string shedCode {
            get {
                return this.shedCodeField;
            }
            set {
                this.shedCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string shedLocation {
            get {
                return this.shedLocationField;
            }
            set {
                this.shedLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string airwaybillPrefix {
            get {
                return this.airwaybillPrefixField;
            }
            set {
                this.airwaybillPrefixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string airwaybillMaster {
            get {
                return this.airwaybillMasterField;
            }
            set {
                this.airwaybillMasterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string airwaybillHouse {
            get {
                return this.airwaybillHouseField;
            }
            set {
                this.airwaybillHouseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string airwaybillSplitReference {
            get {
                return this.airwaybillSplitReferenceField;
            }
            set {
                this.airwaybillSplitReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string nominatedAgent {
            get {
                return this.nominatedAgentField;
            }
            set {
                this.nominatedAgentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public System.Nullable<int> piecesExpected {
            get {
                return this.piecesExpectedField;
            }
            set {
                this.piecesExpectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public int piecesReceived {
            get {
                return this.piecesReceivedField;
            }
            set {
                this.piecesReceivedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public System.Nullable<System.DateTime> status1 {
            get {
                return this.status1Field;
            }
            set {
                this.status1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status1Specified {
            get {
                return this.status1FieldSpecified;
            }
            set {
                this.status1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int piecesDelivered {
            get {
                return this.piecesDeliveredField;
            }
            set {
                this.piecesDeliveredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public System.Nullable<decimal> grossWeight {
            get {
                return this.grossWeightField;
            }
            set {
                this.grossWeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossWeightSpecified {
            get {
                return this.grossWeightFieldSpecified;
            }
            set {
                this.grossWeightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public sdc sdcCode {
            get {
                return this.sdcCodeField;
            }
            set {
                this.sdcCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public airCarrier airCarrier {
            get {
                return this.airCarrierField;
            }
            set {
                this.airCarrierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string flightNumber {
            get {
                return this.flightNumberField;
            }
            set {
                this.flightNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public System.Nullable<System.DateTime> flightDate {
            get {
                return this.flightDateField;
            }
            set {
                this.flightDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flightDateSpecified {
            get {
                return this.flightDateFieldSpecified;
            }
            set {
                this.flightDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public System.Nullable<bool> status2 {
            get {
                return this.status2Field;
            }
            set {
                this.status2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status2Specified {
            get {
                return this.status2FieldSpecified;
            }
            set {
                this.status2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string consolReference {
            get {
                return this.consolReferenceField;
            }
            set {
                this.consolReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string releaseNoteComments {
            get {
                return this.releaseNoteCommentsField;
            }
            set {
                this.releaseNoteCommentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string externalReference {
            get {
                return this.externalReferenceField;
            }
            set {
                this.externalReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public System.DateTime createdOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public System.Nullable<System.DateTime> lastModified {
            get {
                return this.lastModifiedField;
            }
            set {
                this.lastModifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastModifiedSpecified {
            get {
                return this.lastModifiedFieldSpecified;
            }
            set {
                this.lastModifiedFieldSpecified = value;
            }
        }
    }
}
