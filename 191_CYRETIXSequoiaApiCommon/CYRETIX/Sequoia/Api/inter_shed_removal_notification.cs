namespace CYRETIX.Sequoia.Api {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/InterShedRemovalNotification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/InterShedRemovalNotification", IsNullable=false)]
    public partial class interShedRemovalNotification {
        
        private string recipientShedField;
        
        private string recipientShedLocationField;
        
        private string nominatedAgentField;
        
        private string senderShedField;
        
        private string senderShedLocationField;
        
        private string airWaybillPrefixField;
        
        private string airWaybillMasterField;
        
        private string airWaybillHouseField;
        
        private string airWaybillSplitReferenceField;
        
        private string originField;
        
        private string destinationField;
        
        private string airCarrierCodeField;
        
        private string flightNumberField;
        
        private System.DateTime flightDateField;
        
        private bool flightDateFieldSpecified;
        
        private string shipmentDescriptionCodeField;
        
        private string numberOfPiecesField;
        
        private float grossWeightField;
        
        private bool grossWeightFieldSpecified;
        
        private string goodsDescriptionField;
        
        private string agentReferenceField;
        
        private string externalReferenceField;
        
        public string recipientShed {
            get {
                return this.recipientShedField;
            }
            set {
                this.recipientShedField = value;
            }
        }
        
        public string recipientShedLocation {
            get {
                return this.recipientShedLocationField;
            }
            set {
                this.recipientShedLocationField = value;
            }
        }
        
        public string nominatedAgent {
            get {
                return this.nominatedAgentField;
            }
            set {
                this.nominatedAgentField = value;
            }
        }
        
        public string senderShed {
            get {
                return this.senderShedField;
            }
            set {
                this.senderShedField = value;
            }
        }
        
        public string senderShedLocation {
            get {
                return this.senderShedLocationField;
            }
            set {
                this.senderShedLocationField = value;
            }
        }
        
        public string airWaybillPrefix {
            get {
                return this.airWaybillPrefixField;
            }
            set {
                this.airWaybillPrefixField = value;
            }
        }
        
        public string airWaybillMaster {
            get {
                return this.airWaybillMasterField;
            }
            set {
                this.airWaybillMasterField = value;
            }
        }
        
        public string airWaybillHouse {
            get {
                return this.airWaybillHouseField;
            }
            set {
                this.airWaybillHouseField = value;
            }
        }
        
        public string airWaybillSplitReference {
            get {
                return this.airWaybillSplitReferenceField;
            }
            set {
                this.airWaybillSplitReferenceField = value;
            }
        }
        
        public string origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        public string destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        public string airCarrierCode {
            get {
                return this.airCarrierCodeField;
            }
            set {
                this.airCarrierCodeField = value;
            }
        }
        
        public string flightNumber {
            get {
                return this.flightNumberField;
            }
            set {
                this.flightNumberField = value;
            }
        }
        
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
        
        public string shipmentDescriptionCode {
            get {
                return this.shipmentDescriptionCodeField;
            }
            set {
                this.shipmentDescriptionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string numberOfPieces {
            get {
                return this.numberOfPiecesField;
            }
            set {
                this.numberOfPiecesField = value;
            }
        }
        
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
        
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        public string agentReference {
            get {
                return this.agentReferenceField;
            }
            set {
                this.agentReferenceField = value;
            }
        }
        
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
