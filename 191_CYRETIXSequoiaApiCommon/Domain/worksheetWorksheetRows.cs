using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Api.Common.Domain
{
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.example/Sequoia/Worksheet", AnonymousType=true)]
	public partial class worksheetWorksheetRows {
		
		private List<object> itemsField;
		
		public worksheetWorksheetRows() {
			this.itemsField = new List<object>();
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("exportWorksheetRow", typeof(exportRow), Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("importWorksheetRow", typeof(importRow), Order=0)]
		public List<object> Items {
			get {
				return this.itemsField;
			}
			set {
				this.itemsField = value;
			}
		}
	}
}
