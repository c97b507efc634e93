using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Api.Common.Domain {	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/GetWorksheetsModifiedWithinDateRangeResponse")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/GetWorksheetsModifiedWithinDateRangeResponse", IsNullable=false)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class WorksheetsModified {
		private List<worksheetDetails> worksheetDetailsField;

		public WorksheetsModified() {
			this.worksheetDetails = new List<worksheetDetails>();
		}

		[System.Xml.Serialization.XmlArrayAttribute(Order=0)]
		[System.Xml.Serialization.XmlArrayItemAttribute("worksheetModified", IsNullable=false)]
		public List<worksheetDetails> worksheetDetails {
			get {
				return this.worksheetDetailsField;
			}
			set {
				this.worksheetDetailsField = value;
			}
		}
	}
}
