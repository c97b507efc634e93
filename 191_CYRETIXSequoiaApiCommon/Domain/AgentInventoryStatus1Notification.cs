namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/AgentInventoryStatus1Notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/AgentInventoryStatus1Notification", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class agentInventoryStatus1Notification {
        
        private agentInventoryStatus1NotificationAgentInventoryIdentifier agentInventoryIdentifierField;
        
        private System.DateTime status1DateTimeField;
        
        private bool status1DateTimeFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public agentInventoryStatus1NotificationAgentInventoryIdentifier agentInventoryIdentifier {
            get {
                return this.agentInventoryIdentifierField;
            }
            set {
                this.agentInventoryIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime status1DateTime {
            get {
                return this.status1DateTimeField;
            }
            set {
                this.status1DateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status1DateTimeSpecified {
            get {
                return this.status1DateTimeFieldSpecified;
            }
            set {
                this.status1DateTimeFieldSpecified = value;
            }
        }
    }
}
