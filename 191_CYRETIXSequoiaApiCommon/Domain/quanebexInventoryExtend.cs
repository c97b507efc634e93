namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/QuanebexInventoryExtend")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/QuanebexInventoryExtend", IsNullable=false)]
    public partial class quanebexInventoryExtend {
        
        private string shedCodeField;
        
        private string shedLocationField;
        
        private string airwaybillPrefixField;
        
        private string airwaybillMasterField;
        
        private string piecesExpectedField;
        
        private float grossWeightField;
        
        private bool grossWeightFieldSpecified;
        
        private quanebexInventoryExtendHouseAirwaybillDetails houseAirwaybillDetailsField;
        
        public quanebexInventoryExtend() {
            this.houseAirwaybillDetails = new quanebexInventoryExtendHouseAirwaybillDetails();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string shedCode {
            get {
                return this.shedCodeField;
            }
            set {
                this.shedCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string shedLocation {
            get {
                return this.shedLocationField;
            }
            set {
                this.shedLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string airwaybillPrefix {
            get {
                return this.airwaybillPrefixField;
            }
            set {
                this.airwaybillPrefixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string airwaybillMaster {
            get {
                return this.airwaybillMasterField;
            }
            set {
                this.airwaybillMasterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string piecesExpected {
            get {
                return this.piecesExpectedField;
            }
            set {
                this.piecesExpectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public float grossWeight {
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
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public quanebexInventoryExtendHouseAirwaybillDetails houseAirwaybillDetails {
            get {
                return this.houseAirwaybillDetailsField;
            }
            set {
                this.houseAirwaybillDetailsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/QuanebexInventoryExtend")]
    public partial class quanebexInventoryExtendHouseAirwaybillDetails {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string airwaybillHouse {
            get {
                return this.airwaybillHouseField;
            }
            set {
                this.airwaybillHouseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string nominatedAgent {
            get {
                return this.nominatedAgentField;
            }
            set {
                this.nominatedAgentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string piecesExpected {
            get {
                return this.piecesExpectedField;
            }
            set {
                this.piecesExpectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public float grossWeight {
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
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public sdc sdcCode {
            get {
                return this.sdcCodeField;
            }
            set {
                this.sdcCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool status2 {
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
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string releaseNoteComments {
            get {
                return this.releaseNoteCommentsField;
            }
            set {
                this.releaseNoteCommentsField = value;
            }
        }
        
        /// <remarks/>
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
}
