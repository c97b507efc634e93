using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain.Ics
{

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.example/Sequoia/ics2/contactInformation")]
	[System.Xml.Serialization.XmlRootAttribute("contactInformation", Namespace="cyretix.example/Sequoia/ics2/contactInformation", IsNullable=true)]
	public partial class contactInformation
	{

		private string typeOfContactField;

		private string contactDetailsField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string typeOfContact
		{
			get
			{
				return this.typeOfContactField;
			}
			set
			{
				this.typeOfContactField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string contactDetails
		{
			get
			{
				return this.contactDetailsField;
			}
			set
			{
				this.contactDetailsField = value;
			}
		}
	}
}
