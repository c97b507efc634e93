using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System;

namespace CYRETIX.Sequoia.Api.Common.Domain {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/GetWorksheetsModifiedWithinDateRangeRequest")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/GetWorksheetsModifiedWithinDateRangeRequest", IsNullable=false)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class WorksheetsModifiedRequest {
		private DateTime startDateField;
		private DateTime endDateField;
		private bool endDateFieldSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public DateTime startDate {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public DateTime endDate {
			get;
			set;
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool endDateSpecified {
			get;
			set;
		}
	}
}
