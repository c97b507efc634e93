namespace CYRETIX.Sequoia.Api.Common.Domain.Cds
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsDeclarationAcceptanceNotification")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class cdsDeclarationAcceptanceNotificationItem {
        
        private System.Collections.Generic.List<cdsDeclarationAcceptanceNotificationItemTax> taxDetailsField;
        
        private string commodityCodeField;
        
        private string firstAdditionalCommodityCodeField;
        
        private int numberField;

        public cdsDeclarationAcceptanceNotificationItem() {
            this.taxDetailsField = new System.Collections.Generic.List<cdsDeclarationAcceptanceNotificationItemTax>();
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("tax", IsNullable=false)]
        public System.Collections.Generic.List<cdsDeclarationAcceptanceNotificationItemTax> taxDetails {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsDeclarationAcceptanceNotification")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class cdsDeclarationAcceptanceNotificationItemTax {
        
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
