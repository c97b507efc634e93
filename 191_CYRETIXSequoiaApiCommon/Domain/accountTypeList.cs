namespace CYRETIX.Sequoia.Api.Common.Domain {
    
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/AccountTypeList")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/AccountTypeList", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class accountTypeList {
        
        private System.Collections.Generic.List<string> accountTypesField;

        public accountTypeList() {
            this.accountTypesField = new System.Collections.Generic.List<string>();
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("accountType")]
        public System.Collections.Generic.List<string> accountTypes {
            get {
                return this.accountTypesField;
            }
            set {
                this.accountTypesField = value;
            }
        }
    }
}
