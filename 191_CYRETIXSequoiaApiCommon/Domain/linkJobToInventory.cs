using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System;

namespace CYRETIX.Sequoia.Api.Common.Domain {	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/LinkJobAndAgentInventory")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/LinkJobAndAgentInventory", IsNullable=false)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class linkJobToInventory {
		
		private jobIdentityType jobIdField;
		
		private agentInventoryType inventoryIdField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public jobIdentityType JobId {
			get {
				return this.jobIdField;
			}
			set {
				this.jobIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public agentInventoryType InventoryId {
			get {
				return this.inventoryIdField;
			}
			set {
				this.inventoryIdField = value;
			}
		}
	}
}
