namespace CYRETIX.Sequoia.Api.Common.Domain.Cds {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/cdsDeclarationArrivedNotification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/cdsDeclarationArrivedNotification", IsNullable=true)]
    public partial class cdsDeclarationArrivedNotification {

        private string declarationUcrField;

        private string ucrPartNumberField;

        private string masterUcrField;

        private string traderReferenceField;

        private string totalPackagesField;

        private string goodsLocationField;

        private string lrnField;

        private string declarationStatusField;

        private System.DateTime entryDateTimeField;

        private bool entryDateTimeFieldSpecified;

        private System.DateTime acceptanceDateTimeField;

        private bool acceptanceDateTimeFieldSpecified;

        private System.Nullable<decimal> totalDutyField;

        private bool totalDutyFieldSpecified;

        private System.Nullable<decimal> totalVatField;

        private bool totalVatFieldSpecified;

        private System.Nullable<decimal> totalOtherField;

        private bool totalOtherFieldSpecified;

        private string mrnField;

        private string firstDefermentNumberField;

        private string secondDefermentNumberField;

        private string consignorEoriField;

        private string consigneeEoriField;

        private string jobReferenceField;

        private System.Collections.Generic.List<cdsDeclarationArrivedNotificationExternalJobReference> externalReferencesField;

        private System.Collections.Generic.List<cdsDeclarationArrivedNotificationItem> itemRevenueAmountsField;

        public cdsDeclarationArrivedNotification() {
            this.itemRevenueAmountsField = new System.Collections.Generic.List<cdsDeclarationArrivedNotificationItem>();
            this.externalReferencesField = new System.Collections.Generic.List<cdsDeclarationArrivedNotificationExternalJobReference>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string declarationUcr {
            get {
                return this.declarationUcrField;
            }
            set {
                this.declarationUcrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ucrPartNumber {
            get {
                return this.ucrPartNumberField;
            }
            set {
                this.ucrPartNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string masterUcr {
            get {
                return this.masterUcrField;
            }
            set {
                this.masterUcrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string traderReference {
            get {
                return this.traderReferenceField;
            }
            set {
                this.traderReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string totalPackages {
            get {
                return this.totalPackagesField;
            }
            set {
                this.totalPackagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string goodsLocation {
            get {
                return this.goodsLocationField;
            }
            set {
                this.goodsLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string lrn {
            get {
                return this.lrnField;
            }
            set {
                this.lrnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string declarationStatus {
            get {
                return this.declarationStatusField;
            }
            set {
                this.declarationStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime entryDateTime {
            get {
                return this.entryDateTimeField;
            }
            set {
                this.entryDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entryDateTimeSpecified {
            get {
                return this.entryDateTimeFieldSpecified;
            }
            set {
                this.entryDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public System.DateTime acceptanceDateTime {
            get {
                return this.acceptanceDateTimeField;
            }
            set {
                this.acceptanceDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceptanceDateTimeSpecified {
            get {
                return this.acceptanceDateTimeFieldSpecified;
            }
            set {
                this.acceptanceDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<decimal> totalDuty {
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<decimal> totalVat {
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<decimal> totalOther {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string mrn {
            get {
                return this.mrnField;
            }
            set {
                this.mrnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string firstDefermentNumber {
            get {
                return this.firstDefermentNumberField;
            }
            set {
                this.firstDefermentNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string secondDefermentNumber {
            get {
                return this.secondDefermentNumberField;
            }
            set {
                this.secondDefermentNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string consignorEori {
            get {
                return this.consignorEoriField;
            }
            set {
                this.consignorEoriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string consigneeEori {
            get {
                return this.consigneeEoriField;
            }
            set {
                this.consigneeEoriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string jobReference {
            get {
                return this.jobReferenceField;
            }
            set {
                this.jobReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("externalJobReference", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=19)]
        public System.Collections.Generic.List<cdsDeclarationArrivedNotificationExternalJobReference> externalReferences {
            get {
                return this.externalReferencesField;
            }
            set {
                this.externalReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=20)]
        public System.Collections.Generic.List<cdsDeclarationArrivedNotificationItem> itemRevenueAmounts {
            get {
                return this.itemRevenueAmountsField;
            }
            set {
                this.itemRevenueAmountsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/cdsDeclarationArrivedNotification")]
    public partial class cdsDeclarationArrivedNotificationExternalJobReference {
        
        private string codeField;
        
        private string descriptionField;
        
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
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/cdsDeclarationArrivedNotification")]
    public partial class cdsDeclarationArrivedNotificationItem {
        
        private System.Collections.Generic.List<cdsDeclarationArrivedNotificationItemTax> taxDetailsField;
        
        private string commodityCodeField;
        
        private string firstAdditionalCommodityCodeField;
        
        private int numberField;

        public cdsDeclarationArrivedNotificationItem() {
            this.taxDetailsField = new System.Collections.Generic.List<cdsDeclarationArrivedNotificationItemTax>();
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("tax", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=0)]
        public System.Collections.Generic.List<cdsDeclarationArrivedNotificationItemTax> taxDetails {
            get {
                return this.taxDetailsField;
            }
            set {
                this.taxDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string commodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string firstAdditionalCommodityCode {
            get {
                return this.firstAdditionalCommodityCodeField;
            }
            set {
                this.firstAdditionalCommodityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/cdsDeclarationArrivedNotification")]
    public partial class cdsDeclarationArrivedNotificationItemTax {
        
        private decimal assessedAmountField;
        
        private string payableAmountField;
        
        private string methodOfPaymentField;
        
        private string typeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal assessedAmount {
            get {
                return this.assessedAmountField;
            }
            set {
                this.assessedAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string payableAmount {
            get {
                return this.payableAmountField;
            }
            set {
                this.payableAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string methodOfPayment {
            get {
                return this.methodOfPaymentField;
            }
            set {
                this.methodOfPaymentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    public partial class ArriveDeclaration {
    }
}
