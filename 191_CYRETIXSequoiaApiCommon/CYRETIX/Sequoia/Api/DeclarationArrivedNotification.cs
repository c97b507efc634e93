#pragma warning disable 1591

namespace CYRETIX.Sequoia.Api {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationArrivedNotification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationArrivedNotification", IsNullable=true)]
    public partial class declarationArrivedNotification {
        
        private declarationArrivedNotificationDeclarationType declarationTypeField;
        
        private string declarationUcrField;
        
        private string ucrPartNumberField;
        
        private string masterUcrField;
        
        private string traderReferenceField;
        
        private string entryVersionField;
        
        private string epuField;
        
        private string entryNumberField;
        
        private string routeField;
        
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
        
        private string soeField;
        
        private string icsField;
        
        private string mrnField;
        
        private string firstDefermentNumberField;
        
        private string secondDefermentNumberField;
        
        private string consignorEoriField;
        
        private string consigneeEoriField;
        
        private string jobReferenceField;
        
        private System.Collections.Generic.List<declarationArrivedNotificationExternalJobReference> externalReferencesField;
        
        private System.Collections.Generic.List<declarationArrivedNotificationItem> itemRevenueAmountsField;
        
        public declarationArrivedNotification() {
            this.itemRevenueAmountsField = new System.Collections.Generic.List<declarationArrivedNotificationItem>();
            this.externalReferencesField = new System.Collections.Generic.List<declarationArrivedNotificationExternalJobReference>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public declarationArrivedNotificationDeclarationType declarationType {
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
        public string entryVersion {
            get {
                return this.entryVersionField;
            }
            set {
                this.entryVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string epu {
            get {
                return this.epuField;
            }
            set {
                this.epuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string entryNumber {
            get {
                return this.entryNumberField;
            }
            set {
                this.entryNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string route {
            get {
                return this.routeField;
            }
            set {
                this.routeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string soe {
            get {
                return this.soeField;
            }
            set {
                this.soeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string ics {
            get {
                return this.icsField;
            }
            set {
                this.icsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string mrn {
            get {
                return this.mrnField;
            }
            set {
                this.mrnField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string jobReference {
            get {
                return this.jobReferenceField;
            }
            set {
                this.jobReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=22)]
        [System.Xml.Serialization.XmlArrayItemAttribute("externalJobReference", IsNullable=false)]
        public System.Collections.Generic.List<declarationArrivedNotificationExternalJobReference> externalReferences {
            get {
                return this.externalReferencesField;
            }
            set {
                this.externalReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=23)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public System.Collections.Generic.List<declarationArrivedNotificationItem> itemRevenueAmounts {
            get {
                return this.itemRevenueAmountsField;
            }
            set {
                this.itemRevenueAmountsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationArrivedNotification")]
    public partial class declarationArrivedNotificationExternalJobReference {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationArrivedNotification")]
    public partial class declarationArrivedNotificationItem {
        
        private System.Collections.Generic.List<declarationArrivedNotificationItemTax> taxDetailsField;
        
        private string commodityCodeField;
        
        private int numberField;
        
        public declarationArrivedNotificationItem() {
            this.taxDetailsField = new System.Collections.Generic.List<declarationArrivedNotificationItemTax>();
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("tax", IsNullable=false)]
        public System.Collections.Generic.List<declarationArrivedNotificationItemTax> taxDetails {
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
        public int number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationArrivedNotification")]
    public partial class declarationArrivedNotificationItemTax {
        
        private decimal amountField;
        
        private string methodOfPaymentField;
        
        private string typeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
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
