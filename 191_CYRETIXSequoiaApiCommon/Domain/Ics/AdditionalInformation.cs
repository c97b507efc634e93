using System;
using System.Xml.Serialization;

	namespace CYRETIX.Sequoia.Api.Common.Domain.Ics
{

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.example/Sequoia/ics2/additionalInformation")]
	[System.Xml.Serialization.XmlRootAttribute("additionalInformation", Namespace="cyretix.example/Sequoia/ics2/additionalInformation", IsNullable=true)]
	public partial class additionalInformation
	{

		private string codeField;

		private string textField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string code
		{
			get
			{
				return this.codeField;
			}
			set
			{
				this.codeField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string text
		{
			get
			{
				return this.textField;
			}
			set
			{
				this.textField = value;
			}
		}
	}
}
