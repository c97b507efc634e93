using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System;

namespace CYRETIX.Sequoia.Api.Common.Domain {	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/LinkJobToCdsDeclaration")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/LinkJobToCdsDeclaration", IsNullable=false)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class linkJobToCdsDeclaration {
		private jobIdentityType jobIdField;
		private cdsDeclarationIdentityType cdsDeclarationIdField;
		
		public linkJobToCdsDeclaration() {
			this.cdsDeclarationIdField = new cdsDeclarationIdentityType();
			this.jobIdField = new jobIdentityType();
		}
		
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
		public cdsDeclarationIdentityType cdsDeclarationId {
			get {
				return this.cdsDeclarationIdField;
			}
			set {
				this.cdsDeclarationIdField = value;
			}
		}
	}
}
