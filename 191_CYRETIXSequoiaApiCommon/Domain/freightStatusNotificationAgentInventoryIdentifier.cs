using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System;

namespace CYRETIX.Sequoia.Api.Common.Domain {	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/FreightStatusNotification")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class freightStatusNotificationAgentInventoryIdentifier {
		private agentInventoryType agentInventoryIdentityField;
		
		public freightStatusNotificationAgentInventoryIdentifier() {
			this.agentInventoryIdentityField = new agentInventoryType();
		}
		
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
