namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/AgentInventoryUpdatedEvent")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/AgentInventoryUpdatedEvent", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class agentInventoryUpdatedEvent {
        
        private System.DateTime modifiedTimeField;
        
        private agentInventoryType agentInventoryTypeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime modifiedTime {
            get {
                return this.modifiedTimeField;
            }
            set {
                this.modifiedTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public agentInventoryType agentInventoryType {
            get {
                return this.agentInventoryTypeField;
            }
            set {
                this.agentInventoryTypeField = value;
            }
        }
    }
}
