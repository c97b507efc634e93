using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System;

namespace CYRETIX.Sequoia.Api.Common.Domain {	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/LookUpResponse.xsd")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/LookUpResponse.xsd", IsNullable=false)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class lookupResponse {
		private string matchField;

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string match {
			get {
				return this.matchField;
			}
			set {
				this.matchField = value;
			}
		}
	}
}
