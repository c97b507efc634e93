namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/AgentInventoryReference")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/AgentInventoryReference", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class agentInventoryReference {
        
        private agentInventoryType agentInventoryIdentityField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public agentInventoryType agentInventoryIdentity {
            get {
                return this.agentInventoryIdentityField;
            }
            set {
                this.agentInventoryIdentityField = value;
            }
        }
    }
}
