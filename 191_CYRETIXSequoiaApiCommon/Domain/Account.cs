namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Account")]
    [System.Xml.Serialization.XmlRootAttribute("account", Namespace="cyretix.org.uk/Sequoia/Account", IsNullable=true)]
    public partial class account {

        private accountAddress addressField;

        private accountTypeList accountTypeListField;

        private crmDeclarationDefault declarationDefaultField;

        private bool processingInstructionFieldSpecified;

        private accountProcessingInstruction processingInstructionField;

        public account() {
            this.declarationDefaultField = new crmDeclarationDefault();
            this.accountTypeListField = new accountTypeList();
            addressField = new accountAddress();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string shortCode {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string name {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string accountNumber {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string eori {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public accountAddress address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string mainPhone {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string fax {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public string website {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public bool isActive {get;set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public bool isCustomer {get;set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCustomerSpecified {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public bool isProspect {get;set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isProspectSpecified {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public bool isSupplier {get;set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSupplierSpecified {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public bool isSingleuse {get;set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSingleuseSpecified {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string notes {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string countryCode {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public string externalId {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public System.DateTime createdOn {get;set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createdOnSpecified {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public System.DateTime modifiedOn {get;set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifiedOnSpecified {get;set;}
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public accountTypeList accountTypeList {
            get {
                return this.accountTypeListField;
            }
            set {
                this.accountTypeListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
        public crmDeclarationDefault declarationDefault {
            get {
                return this.declarationDefaultField;
            }
            set {
                this.declarationDefaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 20)]
        public accountProcessingInstruction processingInstruction {
            get {
                return this.processingInstructionField;
            }
            set {
                this.processingInstructionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool processingInstructionSpecified {
            get {
                return this.processingInstructionFieldSpecified;
            }
            set {
                this.processingInstructionFieldSpecified = value;
            }
        }
    }
}
