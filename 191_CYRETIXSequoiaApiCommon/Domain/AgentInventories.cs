namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/AgentInventoryList")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/AgentInventoryList", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class agentInventories {
        
        private System.Collections.Generic.List<agentInventoryType> agentInventoryField;

        public agentInventories() {
            this.agentInventoryField = new System.Collections.Generic.List<agentInventoryType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("agentInventory", Order=0)]
        public System.Collections.Generic.List<agentInventoryType> agentInventory {
            get {
                return this.agentInventoryField;
            }
            set {
                this.agentInventoryField = value;
            }
        }
    }
}
