using System;

namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/QuanebexFreightStatusNotification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/QuanebexFreightStatusNotification", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class quanebexFreightStatusNotification {
        
        private string airwaybillPrefixField;
        
        private string airwaybillMasterField;
        
        private string airwaybillHouseField;
        
        private string splitRefField;
        
        private string shedCodeField;
        
        private string shedLocationField;
        
        private System.DateTime timeField;
        
        private bool timeFieldSpecified;
        
        private string statusField;
        
        private string statusTextField;
        
        private string externalReferenceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string airwaybillPrefix {
            get {
                return this.airwaybillPrefixField;
            }
            set {
                this.airwaybillPrefixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string airwaybillMaster {
            get {
                return this.airwaybillMasterField;
            }
            set {
                this.airwaybillMasterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string airwaybillHouse {
            get {
                return this.airwaybillHouseField;
            }
            set {
                this.airwaybillHouseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string splitRef {
            get {
                return this.splitRefField;
            }
            set {
                this.splitRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string shedCode {
            get {
                return this.shedCodeField;
            }
            set {
                this.shedCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string shedLocation {
            get {
                return this.shedLocationField;
            }
            set {
                this.shedLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeSpecified {
            get {
                return this.timeFieldSpecified;
            }
            set {
                this.timeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string statusText {
            get {
                return this.statusTextField;
            }
            set {
                this.statusTextField = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/QuanebexInventory")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/QuanebexInventory", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class quanebexInventory {
        
        private string shedCodeField;
        
        private string shedLocationField;
        
        private string airwaybillPrefixField;
        
        private string airwaybillMasterField;
        
        private string originField;
        
        private string destinationField;
        
        private string nominatedAgentField;
        
        private string piecesExpectedField;
        
        private float grossWeightField;
        
        private bool grossWeightFieldSpecified;
        
        private sdc sdcCodeField;
        
        private airCarrier airCarrierField;
        
        private string flightNumberField;
        
        private System.DateTime flightDateField;
        
        private bool flightDateFieldSpecified;
        
        private string goodsDescriptionField;
        
        private bool status2Field;
        
        private bool status2FieldSpecified;
        
        private string consolReferenceField;
        
        private string releaseNoteCommentsField;
        
        private string externalReferenceField;
        
        private System.Collections.Generic.List<quanebexInventorySubordinateRecord> subordinateRecordsField;
        
        public quanebexInventory() {
            this.subordinateRecords = new System.Collections.Generic.List<quanebexInventorySubordinateRecord>();
            this.airCarrier = new airCarrier();
            this.sdcCode = new sdc();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string shedCode {
            get {
                return this.shedCodeField;
            }
            set {
                this.shedCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string shedLocation {
            get {
                return this.shedLocationField;
            }
            set {
                this.shedLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string airwaybillPrefix {
            get {
                return this.airwaybillPrefixField;
            }
            set {
                this.airwaybillPrefixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string airwaybillMaster {
            get {
                return this.airwaybillMasterField;
            }
            set {
                this.airwaybillMasterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string nominatedAgent {
            get {
                return this.nominatedAgentField;
            }
            set {
                this.nominatedAgentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=7)]
        public string piecesExpected {
            get {
                return this.piecesExpectedField;
            }
            set {
                this.piecesExpectedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public sdc sdcCode {
            get {
                return this.sdcCodeField;
            }
            set {
                this.sdcCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public airCarrier airCarrier {
            get {
                return this.airCarrierField;
            }
            set {
                this.airCarrierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string flightNumber {
            get {
                return this.flightNumberField;
            }
            set {
                this.flightNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public System.DateTime flightDate {
            get {
                return this.flightDateField;
            }
            set {
                this.flightDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flightDateSpecified {
            get {
                return this.flightDateFieldSpecified;
            }
            set {
                this.flightDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool status2 {
            get {
                return this.status2Field;
            }
            set {
                this.status2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status2Specified {
            get {
                return this.status2FieldSpecified;
            }
            set {
                this.status2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string consolReference {
            get {
                return this.consolReferenceField;
            }
            set {
                this.consolReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string releaseNoteComments {
            get {
                return this.releaseNoteCommentsField;
            }
            set {
                this.releaseNoteCommentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string externalReference {
            get {
                return this.externalReferenceField;
            }
            set {
                this.externalReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=18)]
        [System.Xml.Serialization.XmlArrayItemAttribute("subordinateRecord", IsNullable=false)]
        public System.Collections.Generic.List<quanebexInventorySubordinateRecord> subordinateRecords {
            get {
                return this.subordinateRecordsField;
            }
            set {
                this.subordinateRecordsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/QuanebexInventory")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class quanebexInventorySubordinateRecord {
        
        private string airwaybillHouseField;
        
        private string originField;
        
        private string destinationField;
        
        private string nominatedAgentField;
        
        private string piecesExpectedField;
        
        private float grossWeightField;
        
        private bool grossWeightFieldSpecified;
        
        private sdc sdcCodeField;
        
        private string goodsDescriptionField;
        
        private bool status2Field;
        
        private bool status2FieldSpecified;
        
        private string releaseNoteCommentsField;
        
        private string externalReferenceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string airwaybillHouse {
            get {
                return this.airwaybillHouseField;
            }
            set {
                this.airwaybillHouseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string nominatedAgent {
            get {
                return this.nominatedAgentField;
            }
            set {
                this.nominatedAgentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string piecesExpected {
            get {
                return this.piecesExpectedField;
            }
            set {
                this.piecesExpectedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public sdc sdcCode {
            get {
                return this.sdcCodeField;
            }
            set {
                this.sdcCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool status2 {
            get {
                return this.status2Field;
            }
            set {
                this.status2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status2Specified {
            get {
                return this.status2FieldSpecified;
            }
            set {
                this.status2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string releaseNoteComments {
            get {
                return this.releaseNoteCommentsField;
            }
            set {
                this.releaseNoteCommentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string externalReference {
            get {
                return this.externalReferenceField;
            }
            set {
                this.externalReferenceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/QuanebexInventoryAmend.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/QuanebexInventoryAmend.xsd", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class quanebexInventoryConsignment {
        
        private string shedCodeField;
        
        private string shedLocationField;
        
        private string airwaybillPrefixField;
        
        private string airwaybillMasterField;
        
        private string airwaybillHouseField;
        
        private string airwaybillSplitReferenceField;
        
        private string originField;
        
        private string destinationField;
        
        private string nominatedAgentField;
        
        private string piecesExpectedField;
        
        private string piecesReceivedField;
        
        private float grossWeightField;
        
        private bool grossWeightFieldSpecified;
        
        private sdc sdcCodeField;
        
        private airCarrier airCarrierField;
        
        private string flightNumberField;
        
        private System.DateTime flightDateField;

        private bool flightDateFieldSpecified;
        
        private string goodsDescriptionField;
        
        private bool status2Field;
        
        private bool status2FieldSpecified;
        
        private string consolReferenceField;
        
        private string releaseNoteCommentsField;
        
        private string externalReferenceField;
        
        public quanebexInventoryConsignment() {
            this.airCarrier = new airCarrier();
            this.sdcCode = new sdc();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string shedCode {
            get {
                return this.shedCodeField;
            }
            set {
                this.shedCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string shedLocation {
            get {
                return this.shedLocationField;
            }
            set {
                this.shedLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string airwaybillPrefix {
            get {
                return this.airwaybillPrefixField;
            }
            set {
                this.airwaybillPrefixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string airwaybillMaster {
            get {
                return this.airwaybillMasterField;
            }
            set {
                this.airwaybillMasterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string airwaybillHouse {
            get {
                return this.airwaybillHouseField;
            }
            set {
                this.airwaybillHouseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string airwaybillSplitReference {
            get {
                return this.airwaybillSplitReferenceField;
            }
            set {
                this.airwaybillSplitReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string nominatedAgent {
            get {
                return this.nominatedAgentField;
            }
            set {
                this.nominatedAgentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=9)]
        public string piecesExpected {
            get {
                return this.piecesExpectedField;
            }
            set {
                this.piecesExpectedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=10)]
        public string piecesReceived {
            get {
                return this.piecesReceivedField;
            }
            set {
                this.piecesReceivedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public sdc sdcCode {
            get {
                return this.sdcCodeField;
            }
            set {
                this.sdcCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public airCarrier airCarrier {
            get {
                return this.airCarrierField;
            }
            set {
                this.airCarrierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string flightNumber {
            get {
                return this.flightNumberField;
            }
            set {
                this.flightNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public System.DateTime flightDate {
            get {
                return this.flightDateField;
            }
            set {
                this.flightDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flightDateSpecified {
            get {
                return this.flightDateFieldSpecified;
            }
            set {
                this.flightDateFieldSpecified = value;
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
        public bool status2 {
            get {
                return this.status2Field;
            }
            set {
                this.status2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status2Specified {
            get {
                return this.status2FieldSpecified;
            }
            set {
                this.status2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string consolReference {
            get {
                return this.consolReferenceField;
            }
            set {
                this.consolReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string releaseNoteComments {
            get {
                return this.releaseNoteCommentsField;
            }
            set {
                this.releaseNoteCommentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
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
