using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System;

namespace CYRETIX.Sequoia.Api.Common.Domain {	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/JobIdentifier")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/JobIdentifier", IsNullable=false)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class jobIdentifier {
		private jobIdentityType jobIdentityField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public jobIdentityType jobIdentity {
			get {
				return this.jobIdentityField;
			}
			set {
				this.jobIdentityField = value;
			}
		}
	}
}
