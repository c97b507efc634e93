namespace CYRETIX.Sequoia.Api.Common.Domain.Cds
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CdsDeclarationClearanceNotification")]
    [System.Xml.Serialization.XmlRootAttribute("cdsDeclarationClearanceNotification", Namespace="cyretix.org.uk/Sequoia/CdsDeclarationClearanceNotification", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class cdsDeclarationClearanceNotification {
        
        private string declarationTypeField;
        
        private string declarationUcrField;
        
        private string ucrPartNumberField;
        
        private string masterUcrField;
        
        private string traderReferenceField;
        
        private string lrnField;
        
        private string mrnField;
        
        private System.DateTime entryDateTimeField;
        
        private bool entryDateTimeFieldSpecified;
        
        private System.DateTime clearanceDateTimeField;
        
        private bool clearanceDateTimeFieldSpecified;
        
        private string declarationStatusField;
        
        private string jobReferenceField;
        
        private System.Collections.Generic.List<cdsDeclarationClearanceNotificationExternalJobReference> externalReferencesField;
        
        private string totalPackagesField;
        
        private string goodsLocationField;
        
        private System.Nullable<decimal> totalDutyField;
        
        private bool totalDutyFieldSpecified;
        
        private System.Nullable<decimal> totalVatField;
        
        private bool totalVatFieldSpecified;
        
        private System.Nullable<decimal> totalOtherField;
        
        private bool totalOtherFieldSpecified;
        
        private string firstDefermentNumberField;
        
        private string secondDefermentNumberField;
        
        private string consignorEoriField;
        
        private string consigneeEoriField;
        
        private System.Collections.Generic.List<cdsDeclarationClearanceNotificationItem> itemRevenueAmountsField;

        public cdsDeclarationClearanceNotification() {
            this.itemRevenueAmountsField = new System.Collections.Generic.List<cdsDeclarationClearanceNotificationItem>();
            this.externalReferencesField = new System.Collections.Generic.List<cdsDeclarationClearanceNotificationExternalJobReference>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string declarationType {
            get {
                return this.declarationTypeField;
            }
            set {
                this.declarationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string declarationUcr {
            get {
                return this.declarationUcrField;
            }
            set {
                this.declarationUcrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ucrPartNumber {
            get {
                return this.ucrPartNumberField;
            }
            set {
                this.ucrPartNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string masterUcr {
            get {
                return this.masterUcrField;
            }
            set {
                this.masterUcrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string traderReference {
            get {
                return this.traderReferenceField;
            }
            set {
                this.traderReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string lrn {
            get {
                return this.lrnField;
            }
            set {
                this.lrnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string mrn {
            get {
                return this.mrnField;
            }
            set {
                this.mrnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime clearanceDateTime {
            get {
                return this.clearanceDateTimeField;
            }
            set {
                this.clearanceDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clearanceDateTimeSpecified {
            get {
                return this.clearanceDateTimeFieldSpecified;
            }
            set {
                this.clearanceDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string declarationStatus {
            get {
                return this.declarationStatusField;
            }
            set {
                this.declarationStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string jobReference {
            get {
                return this.jobReferenceField;
            }
            set {
                this.jobReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("externalJobReference", IsNullable=false)]
        public System.Collections.Generic.List<cdsDeclarationClearanceNotificationExternalJobReference> externalReferences {
            get {
                return this.externalReferencesField;
            }
            set {
                this.externalReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=12)]
        public string totalPackages {
            get {
                return this.totalPackagesField;
            }
            set {
                this.totalPackagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string goodsLocation {
            get {
                return this.goodsLocationField;
            }
            set {
                this.goodsLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string firstDefermentNumber {
            get {
                return this.firstDefermentNumberField;
            }
            set {
                this.firstDefermentNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string secondDefermentNumber {
            get {
                return this.secondDefermentNumberField;
            }
            set {
                this.secondDefermentNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string consignorEori {
            get {
                return this.consignorEoriField;
            }
            set {
                this.consignorEoriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string consigneeEori {
            get {
                return this.consigneeEoriField;
            }
            set {
                this.consigneeEoriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=21)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public System.Collections.Generic.List<cdsDeclarationClearanceNotificationItem> itemRevenueAmounts {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsDeclarationClearanceNotification")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class cdsDeclarationClearanceNotificationExternalJobReference {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsDeclarationClearanceNotification")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class cdsDeclarationClearanceNotificationItem {
        
        private System.Collections.Generic.List<cdsDeclarationClearanceNotificationItemTax> taxDetailsField;
        
        private string commodityCodeField;
        
        private string firstAdditionalCommodityCodeField;
        
        private int numberField;

        public cdsDeclarationClearanceNotificationItem() {
            this.taxDetailsField = new System.Collections.Generic.List<cdsDeclarationClearanceNotificationItemTax>();
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("tax", IsNullable=false)]
        public System.Collections.Generic.List<cdsDeclarationClearanceNotificationItemTax> taxDetails {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsDeclarationClearanceNotification")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class cdsDeclarationClearanceNotificationItemTax {
        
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
}
