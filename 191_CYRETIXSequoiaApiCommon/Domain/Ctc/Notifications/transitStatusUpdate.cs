namespace CYRETIX.Sequoia.Api.Common.Domain.Ctc.Notifications {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ncts/p5/transitStatusUpdateNotification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/ncts/p5/transitStatusUpdateNotification", IsNullable=false)]
    public partial class transitStatusUpdate {
        
        private string transitStatusField;
        
        private System.DateTime statusTimeField;
        
        private bool statusTimeFieldSpecified;
        
        private string traderReferenceField;
        
        private string lrnField;
        
        private string mrnField;
        
        private string declarationTypeField;
        
        private string consignorNameField;
        
        private string consignorEoriField;
        
        private string consigneeNameField;
        
        private string consigneeEoriField;
        
        private string guaranteeReferenceField;
        
        private string guaranteeCurrencyField;
        
        private System.Nullable<decimal> guaranteeAmountField;
        
        private bool guaranteeAmountFieldSpecified;
        
        private string transportTypeField;
        
        private string transportIdentityNumberField;
        
        private string transportNationalityField;
        
        private string totalNumberOfItemsField;
        
        private System.Collections.Generic.List<houseConsignment> houseConsignmentsField;
        
        private System.Collections.Generic.List<transitStatusUpdateExternalReference> externalReferencesField;

        public transitStatusUpdate() {
            this.externalReferencesField = new System.Collections.Generic.List<transitStatusUpdateExternalReference>();
            this.houseConsignmentsField = new System.Collections.Generic.List<houseConsignment>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string transitStatus {
            get {
                return this.transitStatusField;
            }
            set {
                this.transitStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime statusTime {
            get {
                return this.statusTimeField;
            }
            set {
                this.statusTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusTimeSpecified {
            get {
                return this.statusTimeFieldSpecified;
            }
            set {
                this.statusTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string traderReference {
            get {
                return this.traderReferenceField;
            }
            set {
                this.traderReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string lrn {
            get {
                return this.lrnField;
            }
            set {
                this.lrnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string mrn {
            get {
                return this.mrnField;
            }
            set {
                this.mrnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string declarationType {
            get {
                return this.declarationTypeField;
            }
            set {
                this.declarationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string consignorName {
            get {
                return this.consignorNameField;
            }
            set {
                this.consignorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string consignorEori {
            get {
                return this.consignorEoriField;
            }
            set {
                this.consignorEoriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string consigneeName {
            get {
                return this.consigneeNameField;
            }
            set {
                this.consigneeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string consigneeEori {
            get {
                return this.consigneeEoriField;
            }
            set {
                this.consigneeEoriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string guaranteeReference {
            get {
                return this.guaranteeReferenceField;
            }
            set {
                this.guaranteeReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string guaranteeCurrency {
            get {
                return this.guaranteeCurrencyField;
            }
            set {
                this.guaranteeCurrencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<decimal> guaranteeAmount {
            get {
                return this.guaranteeAmountField;
            }
            set {
                this.guaranteeAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guaranteeAmountSpecified {
            get {
                return this.guaranteeAmountFieldSpecified;
            }
            set {
                this.guaranteeAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=13)]
        public string transportType {
            get {
                return this.transportTypeField;
            }
            set {
                this.transportTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string transportIdentityNumber {
            get {
                return this.transportIdentityNumberField;
            }
            set {
                this.transportIdentityNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string transportNationality {
            get {
                return this.transportNationalityField;
            }
            set {
                this.transportNationalityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=16)]
        public string totalNumberOfItems {
            get {
                return this.totalNumberOfItemsField;
            }
            set {
                this.totalNumberOfItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=17)]
        public System.Collections.Generic.List<houseConsignment> houseConsignments {
            get {
                return this.houseConsignmentsField;
            }
            set {
                this.houseConsignmentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("externalReference", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=18)]
        public System.Collections.Generic.List<transitStatusUpdateExternalReference> externalReferences {
            get {
                return this.externalReferencesField;
            }
            set {
                this.externalReferencesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/ncts/p5/transitStatusUpdateNotification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/ncts/p5/transitStatusUpdateNotification", IsNullable=true)]
    public partial class houseConsignment {
        
        private decimal grossMassField;
        
        private bool grossMassFieldSpecified;
        
        private string consignorNameField;
        
        private string consignorEoriField;
        
        private string consigneeNameField;
        
        private string consigneeEoriField;
        
        private System.Collections.Generic.List<houseConsignmentItem> itemsField;
        
        private string sequenceNumberField;

        public houseConsignment() {
            this.itemsField = new System.Collections.Generic.List<houseConsignmentItem>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string consignorName {
            get {
                return this.consignorNameField;
            }
            set {
                this.consignorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string consignorEori {
            get {
                return this.consignorEoriField;
            }
            set {
                this.consignorEoriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string consigneeName {
            get {
                return this.consigneeNameField;
            }
            set {
                this.consigneeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string consigneeEori {
            get {
                return this.consigneeEoriField;
            }
            set {
                this.consigneeEoriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=5)]
        public System.Collections.Generic.List<houseConsignmentItem> items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string sequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/ncts/p5/transitStatusUpdateNotification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/ncts/p5/transitStatusUpdateNotification", IsNullable=true)]
    public partial class houseConsignmentItem {
        
        private string commodityCodeField;
        
        private string goodsDescriptionField;
        
        private decimal grossMassField;
        
        private bool grossMassFieldSpecified;
        
        private string goodsItemNumberField;
        
        private string declarationGoodsItemNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string commodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string goodsItemNumber {
            get {
                return this.goodsItemNumberField;
            }
            set {
                this.goodsItemNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string declarationGoodsItemNumber {
            get {
                return this.declarationGoodsItemNumberField;
            }
            set {
                this.declarationGoodsItemNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ncts/p5/transitStatusUpdateNotification")]
    public partial class transitStatusUpdateExternalReference {
        
        private string codeField;
        
        private string referenceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
    }
}
