namespace CYRETIX.Sequoia.Api.Common.Domain.Ens {
    using System.Xml.Serialization;

    public class EnsItem {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/ens/item")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/ens/item", IsNullable=true)]
    public class itemData {
        
        private string numberField;
        
        private string commercialReferenceNumberField;
        
        private string commodityCodeField;
        
        private string goodsDescriptionField;
        
        private string placeOfLoadingField;
        
        private string placeOfUnloadingField;
        
        private string undgCodeField;
        
        private decimal grossMassField;
        
        private bool grossMassFieldSpecified;
        
        private string transportChargesMethodOfPaymentField;
        
        private ensPartyType consignorField;
        
        private ensPartyType consigneeField;
        
        private ensPartyType notifyPartyField;
        
        private System.Collections.Generic.List<documentDetails> producedDocumentsField;
        
        private System.Collections.Generic.List<packageDetails> packagesField;
        
        private System.Collections.Generic.List<string> specialMentionsField;
        
        private System.Collections.Generic.List<string> containersField;
        
        public itemData() {
            this.containersField = new System.Collections.Generic.List<string>();
            this.specialMentionsField = new System.Collections.Generic.List<string>();
            this.packagesField = new System.Collections.Generic.List<packageDetails>();
            this.producedDocumentsField = new System.Collections.Generic.List<documentDetails>();
            this.notifyPartyField = new ensPartyType();
            this.consigneeField = new ensPartyType();
            this.consignorField = new ensPartyType();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string commercialReferenceNumber {
            get {
                return this.commercialReferenceNumberField;
            }
            set {
                this.commercialReferenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string commodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string placeOfLoading {
            get {
                return this.placeOfLoadingField;
            }
            set {
                this.placeOfLoadingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string placeOfUnloading {
            get {
                return this.placeOfUnloadingField;
            }
            set {
                this.placeOfUnloadingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string undgCode {
            get {
                return this.undgCodeField;
            }
            set {
                this.undgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public decimal grossMass {
            get {
                return this.grossMassField;
            }
            set {
                this.grossMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossMassSpecified {
            get {
                return this.grossMassFieldSpecified;
            }
            set {
                this.grossMassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string transportChargesMethodOfPayment {
            get {
                return this.transportChargesMethodOfPaymentField;
            }
            set {
                this.transportChargesMethodOfPaymentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ensPartyType consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public ensPartyType consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public ensPartyType notifyParty {
            get {
                return this.notifyPartyField;
            }
            set {
                this.notifyPartyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        [System.Xml.Serialization.XmlArrayItemAttribute("document", IsNullable=false)]
        public System.Collections.Generic.List<documentDetails> producedDocuments {
            get {
                return this.producedDocumentsField;
            }
            set {
                this.producedDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute("package", IsNullable=false)]
        public System.Collections.Generic.List<packageDetails> packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalInformation", IsNullable=false)]
        public System.Collections.Generic.List<string> specialMentions {
            get {
                return this.specialMentionsField;
            }
            set {
                this.specialMentionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        [System.Xml.Serialization.XmlArrayItemAttribute("containerNumber", IsNullable=false)]
        public System.Collections.Generic.List<string> containers {
            get {
                return this.containersField;
            }
            set {
                this.containersField = value;
            }
        }
    }
}
