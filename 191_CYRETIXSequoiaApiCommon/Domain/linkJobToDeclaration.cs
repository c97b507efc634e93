using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System;

namespace CYRETIX.Sequoia.Api.Common.Domain {	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/LinkJobAndDeclaration")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/LinkJobAndDeclaration", IsNullable=false)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class linkJobToDeclaration {
		private jobIdentityType jobIdField;
		private declarationGbIdentityType declarationIdField;
		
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
		public declarationGbIdentityType DeclarationId {
			get {
				return this.declarationIdField;
			}
			set {
				this.declarationIdField = value;
			}
		}
	}
}
