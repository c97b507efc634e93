namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/AgentInventoryStatus1Notification")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class agentInventoryStatus1NotificationAgentInventoryIdentifier {
        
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
