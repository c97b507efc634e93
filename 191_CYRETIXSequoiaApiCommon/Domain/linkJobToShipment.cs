using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System;

namespace CYRETIX.Sequoia.Api.Common.Domain {	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/LinkJobToShipment")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/LinkJobToShipment", IsNullable=false)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class linkJobToShipment {
		
		private jobIdentityType jobIdField;
		
		private shipmentIdentityType shipmentIdField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public jobIdentityType jobId {
			get {
				return this.jobIdField;
			}
			set {
				this.jobIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public shipmentIdentityType shipmentId {
			get {
				return this.shipmentIdField;
			}
			set {
				this.shipmentIdField = value;
			}
		}
	}
}
