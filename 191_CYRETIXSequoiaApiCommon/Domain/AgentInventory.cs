namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/AgentInventory")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/AgentInventory", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class agentInventory {
        
        private typeOfInventoryRecord inventoryTypeField;
        
        private bool inventoryTypeFieldSpecified;
        
        private string shedField;
        
        private unLocation arrivalPortField;
        
        private string masterAirwayBillPrefixField;
        
        private string masterAirwayBillNumberField;
        
        private string houseAirwayBillNumberField;
        
        private string splitReferenceNumberField;
        
        private string nominatedAgentField;
        
        private unLocation originPortField;
        
        private unLocation destinationPortField;
        
        private airCarrier airCarrierField;
        
        private string flightNumberField;
        
        private System.DateTime flightDateField;
        
        private bool flightDateFieldSpecified;
        
        private string npxField;
        
        private string nprField;
        
        private float grossWeightField;
        
        private bool grossWeightFieldSpecified;
        
        private string goodsDescriptionField;
        
        private string sdcField;
        
        private System.DateTime status1SetField;
        
        private bool status1SetFieldSpecified;
        
        private bool status2SetField;
        
        private bool status2SetFieldSpecified;
        
        private System.DateTime ccsCreationTimeField;
        
        private bool ccsCreationTimeFieldSpecified;
        
        private customsStatus customsStatusField;
        
        private string customsSummaryTextField;
        
        private System.DateTime customsSummaryTimeField;
        
        private bool customsSummaryTimeFieldSpecified;
        
        private string agentReferenceField;
        
        private bool isErtsPreArrivalField;
        
        private bool isErtsPreArrivalFieldSpecified;
        
        private bool isAgentPreArrivalField;
        
        private bool isAgentPreArrivalFieldSpecified;
        
        private bool isDeletedField;
        
        private bool isDeletedFieldSpecified;
        
        private System.DateTime finalisedField;
        
        private bool finalisedFieldSpecified;
        
        private System.DateTime createdOnField;
        
        private System.DateTime modifiedOnField;
        
        private bool modifiedOnFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public typeOfInventoryRecord inventoryType {
            get {
                return this.inventoryTypeField;
            }
            set {
                this.inventoryTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inventoryTypeSpecified {
            get {
                return this.inventoryTypeFieldSpecified;
            }
            set {
                this.inventoryTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string shed {
            get {
                return this.shedField;
            }
            set {
                this.shedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public unLocation arrivalPort {
            get {
                return this.arrivalPortField;
            }
            set {
                this.arrivalPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string masterAirwayBillPrefix {
            get {
                return this.masterAirwayBillPrefixField;
            }
            set {
                this.masterAirwayBillPrefixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string masterAirwayBillNumber {
            get {
                return this.masterAirwayBillNumberField;
            }
            set {
                this.masterAirwayBillNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string houseAirwayBillNumber {
            get {
                return this.houseAirwayBillNumberField;
            }
            set {
                this.houseAirwayBillNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string splitReferenceNumber {
            get {
                return this.splitReferenceNumberField;
            }
            set {
                this.splitReferenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string nominatedAgent {
            get {
                return this.nominatedAgentField;
            }
            set {
                this.nominatedAgentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public unLocation originPort {
            get {
                return this.originPortField;
            }
            set {
                this.originPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public unLocation destinationPort {
            get {
                return this.destinationPortField;
            }
            set {
                this.destinationPortField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=13)]
        public string npx {
            get {
                return this.npxField;
            }
            set {
                this.npxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=14)]
        public string npr {
            get {
                return this.nprField;
            }
            set {
                this.nprField = value;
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
        public string sdc {
            get {
                return this.sdcField;
            }
            set {
                this.sdcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public System.DateTime status1Set {
            get {
                return this.status1SetField;
            }
            set {
                this.status1SetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status1SetSpecified {
            get {
                return this.status1SetFieldSpecified;
            }
            set {
                this.status1SetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool status2Set {
            get {
                return this.status2SetField;
            }
            set {
                this.status2SetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status2SetSpecified {
            get {
                return this.status2SetFieldSpecified;
            }
            set {
                this.status2SetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public System.DateTime ccsCreationTime {
            get {
                return this.ccsCreationTimeField;
            }
            set {
                this.ccsCreationTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ccsCreationTimeSpecified {
            get {
                return this.ccsCreationTimeFieldSpecified;
            }
            set {
                this.ccsCreationTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public customsStatus customsStatus {
            get {
                return this.customsStatusField;
            }
            set {
                this.customsStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string customsSummaryText {
            get {
                return this.customsSummaryTextField;
            }
            set {
                this.customsSummaryTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public System.DateTime customsSummaryTime {
            get {
                return this.customsSummaryTimeField;
            }
            set {
                this.customsSummaryTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customsSummaryTimeSpecified {
            get {
                return this.customsSummaryTimeFieldSpecified;
            }
            set {
                this.customsSummaryTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string agentReference {
            get {
                return this.agentReferenceField;
            }
            set {
                this.agentReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public bool isErtsPreArrival {
            get {
                return this.isErtsPreArrivalField;
            }
            set {
                this.isErtsPreArrivalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isErtsPreArrivalSpecified {
            get {
                return this.isErtsPreArrivalFieldSpecified;
            }
            set {
                this.isErtsPreArrivalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool isAgentPreArrival {
            get {
                return this.isAgentPreArrivalField;
            }
            set {
                this.isAgentPreArrivalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAgentPreArrivalSpecified {
            get {
                return this.isAgentPreArrivalFieldSpecified;
            }
            set {
                this.isAgentPreArrivalFieldSpecified = value;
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
        public System.DateTime finalised {
            get {
                return this.finalisedField;
            }
            set {
                this.finalisedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool finalisedSpecified {
            get {
                return this.finalisedFieldSpecified;
            }
            set {
                this.finalisedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public System.DateTime createdOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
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
