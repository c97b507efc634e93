using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Api.Common.Domain {	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/MucrClosureNotification")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/MucrClosureNotification", IsNullable=false)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class mucrClosureNotification {
		
		private string masterUcrField;
		
		private List<string> errorMessagesField;
		
		private bool successField;
		
		public mucrClosureNotification() {
			this.errorMessagesField = new List<string>();
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public string masterUcr {
			get;
			set;
		}

		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
		[System.Xml.Serialization.XmlArrayItemAttribute("errorMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public List<string> errorMessages {
			get {
				return this.errorMessagesField;
			}
			set {
				this.errorMessagesField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
		public bool success {
			get;
			set;
		}
	}
}
