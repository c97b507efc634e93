using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System;

namespace CYRETIX.Sequoia.Api.Common.Domain {	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/LookUpRequest")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/LookUpRequest", IsNullable=false)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class LookUpRequest {
		
		private string identifierField;
		
		private lookupRequestLookupType lookupTypeField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string identifier {
			get {
				return this.identifierField;
			}
			set {
				this.identifierField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public lookupRequestLookupType lookupType {
			get {
				return this.lookupTypeField;
			}
			set {
				this.lookupTypeField = value;
			}
		}
	}
}
