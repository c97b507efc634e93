using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System;

namespace CYRETIX.Sequoia.Api.Common.Domain {	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/MonetaryType")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/MonetaryType", IsNullable=true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class monetaryType {
		private double valueField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public Nullable<double> value {
			get;
			set;
		}
	}
}
