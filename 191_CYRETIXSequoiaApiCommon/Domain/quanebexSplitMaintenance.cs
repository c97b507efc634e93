namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/QuanebexSplitMaintenance")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/QuanebexSplitMaintenance", IsNullable=false)]
    public partial class splitMaintenance {
        
        private string shedCodeField;
        
        private string shedLocationField;
        
        private string airwaybillPrefixField;
        
        private string airwaybillMasterField;
        
        private string airwaybillHouseField;
        
        private System.Collections.Generic.List<splitMaintenanceSplitRecord> splitRecordsField;
        
        /// <remarks/>
        public splitMaintenance() {
            this.splitRecords = new System.Collections.Generic.List<splitMaintenanceSplitRecord>();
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string airwaybillHouse {
            get {
                return this.airwaybillHouseField;
            }
            set {
                this.airwaybillHouseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("splitRecord", IsNullable=false)]
        public System.Collections.Generic.List<splitMaintenanceSplitRecord> splitRecords {
            get {
                return this.splitRecordsField;
            }
            set {
                this.splitRecordsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/QuanebexSplitMaintenance")]
    public partial class splitMaintenanceSplitRecord {
        
        private string splitReferenceNumberField;
        
        private string piecesExpectedField;
        
        private float grossWeightField;
        
        private string nominatedAgentField;
        
        private string packagesAndMarksField;
        
        private bool status2Field;
        
        private bool status2FieldSpecified;
        
        private string releaseNoteCommentsField;
        
        private string externalReferenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string splitReferenceNumber {
            get {
                return this.splitReferenceNumberField;
            }
            set {
                this.splitReferenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string piecesExpected {
            get {
                return this.piecesExpectedField;
            }
            set {
                this.piecesExpectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float grossWeight {
            get {
                return this.grossWeightField;
            }
            set {
                this.grossWeightField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string packagesAndMarks {
            get {
                return this.packagesAndMarksField;
            }
            set {
                this.packagesAndMarksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string releaseNoteComments {
            get {
                return this.releaseNoteCommentsField;
            }
            set {
                this.releaseNoteCommentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
