using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System;

namespace CYRETIX.Sequoia.Api.Common.Domain {	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/JobIdentityType")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/JobIdentityType", IsNullable=true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class jobIdentityType {
		private string jobReferenceField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string jobReference {
			get;
			set;
		}
	}
}
