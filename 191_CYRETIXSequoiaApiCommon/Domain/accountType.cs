namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/AccountTypeList")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/AccountTypeList", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class accountType {
        
        private System.Collections.Generic.List<string> accountType1Field;

        public accountType() {
            this.accountType1Field = new System.Collections.Generic.List<string>();
        }

        [System.Xml.Serialization.XmlElementAttribute("accountType", IsNullable=true, Order=0)]
        public System.Collections.Generic.List<string> accountType1 {
            get {
                return this.accountType1Field;
            }
            set {
                this.accountType1Field = value;
            }
        }
    }
}
