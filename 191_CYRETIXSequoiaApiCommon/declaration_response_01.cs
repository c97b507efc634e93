namespace CYRETIX.Sequoia.Api.Common {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationResponse")]
    [System.Xml.Serialization.XmlRootAttribute("response", Namespace="cyretix.org.uk/Sequoia/DeclarationResponse", IsNullable=false)]
    public partial class DeclarationResponse {
        
        private string entryNumberField;
        
        private string epuField;
        
        private string routeField;
        
        private System.DateTime entryDateField;
        
        private bool entryDateFieldSpecified;
        
        private System.DateTime clearanceDateField;
        
        private bool clearanceDateFieldSpecified;
        
        private decimal totalDutyField;
        
        private bool totalDutyFieldSpecified;
        
        private decimal totalVatField;
        
        private bool totalVatFieldSpecified;
        
        private decimal totalOtherField;
        
        private bool totalOtherFieldSpecified;
        
        private string soeField;
        
        private string icsField;
        
        private string firstDanPrefixField;
        
        private string firstDefermentNumberField;
        
        private string secondDanPrefixField;
        
        private string secondDefermentNumberField;
        
        private string jobReferenceField;
        
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string entryNumber {
            get {
                return this.entryNumberField;
            }
            set {
                this.entryNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order = 1)]
        public string epu {
            get {
                return this.epuField;
            }
            set {
                this.epuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order = 2)]
        public string route {
            get {
                return this.routeField;
            }
            set {
                this.routeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order = 3)]
        public System.DateTime entryDate {
            get {
                return this.entryDateField;
            }
            set {
                this.entryDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entryDateSpecified {
            get {
                return this.entryDateFieldSpecified;
            }
            set {
                this.entryDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order = 4)]
        public System.DateTime clearanceDate {
            get {
                return this.clearanceDateField;
            }
            set {
                this.clearanceDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clearanceDateSpecified {
            get {
                return this.clearanceDateFieldSpecified;
            }
            set {
                this.clearanceDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order = 5)]
        public decimal totalDuty {
            get {
                return this.totalDutyField;
            }
            set {
                this.totalDutyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalDutySpecified {
            get {
                return this.totalDutyFieldSpecified;
            }
            set {
                this.totalDutyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order = 6)]
        public decimal totalVat {
            get {
                return this.totalVatField;
            }
            set {
                this.totalVatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalVatSpecified {
            get {
                return this.totalVatFieldSpecified;
            }
            set {
                this.totalVatFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order = 7)]
        public decimal totalOther {
            get {
                return this.totalOtherField;
            }
            set {
                this.totalOtherField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalOtherSpecified {
            get {
                return this.totalOtherFieldSpecified;
            }
            set {
                this.totalOtherFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order = 8)]
        public string soe {
            get {
                return this.soeField;
            }
            set {
                this.soeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order = 9)]
        public string ics {
            get {
                return this.icsField;
            }
            set {
                this.icsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order = 10)]
        public string firstDanPrefix {
            get {
                return this.firstDanPrefixField;
            }
            set {
                this.firstDanPrefixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order = 11)]
        public string firstDefermentNumber {
            get {
                return this.firstDefermentNumberField;
            }
            set {
                this.firstDefermentNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order = 12)]
        public string secondDanPrefix {
            get {
                return this.secondDanPrefixField;
            }
            set {
                this.secondDanPrefixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order = 13)]
        public string secondDefermentNumber {
            get {
                return this.secondDefermentNumberField;
            }
            set {
                this.secondDefermentNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order = 14)]
        public string jobReference {
            get {
                return this.jobReferenceField;
            }
            set {
                this.jobReferenceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/ExternalJobReference")]
    [System.Xml.Serialization.XmlRootAttribute("reference", Namespace="cyretix.org.uk/Sequoia/ExternalJobReference", IsNullable=true)]
    public partial class reference {
        
        private string referenceTypeCodeField;
        
        private string referenceNumberField;
        
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string referenceTypeCode {
            get {
                return this.referenceTypeCodeField;
            }
            set {
                this.referenceTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order = 1)]
        public string referenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
    }
}
