namespace CYRETIX.Sequoia.Api {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationAcceptanceNotification")]
    public partial class declarationAcceptanceNotificationItem {
        
        private System.Collections.Generic.List<declarationAcceptanceNotificationItemTax> taxDetailsField;
        
        private string commodityCodeField;
        
        private int numberField;

        public declarationAcceptanceNotificationItem()
        {
            this.taxDetailsField = new System.Collections.Generic.List<declarationAcceptanceNotificationItemTax>();
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("tax", IsNullable=false)]
        public System.Collections.Generic.List<declarationAcceptanceNotificationItemTax> taxDetails {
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
}
