namespace CYRETIX.Sequoia.Api.Common.Domain 
{
    using System.Xml.Serialization;

	public class AirConsolidation
	{
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/AirConsolidation")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/AirConsolidation", IsNullable = true)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class airConsolidation
	{

		private string categoryField;

		private string awbPrefixField;

		private string awbMasterField;

		private string awbHouseField;

		private airCarrier airCarrierField;

		private string flightNumberField;

		private System.DateTime flightDateField;

		private bool flightDateFieldSpecified;

		private string masterUcrField;

		private double maxGrossWeightField;

		private bool maxGrossWeightFieldSpecified;

		private System.DateTime closeOutDateTimeField;

		private bool closeOutDateTimeFieldSpecified;

		private unLocation deliveryDestinationPortField;

		private country deliveryTransportCountryField;

		private shed deliveryDestinationShedField;

		private transportMode deliveryTransportModeField;

		private string deliveryTransportIdentityField;

		private System.DateTime deliveryDestinationDateField;

		private bool deliveryDestinationDateFieldSpecified;

		[System.Xml.Serialization.XmlElementAttribute(Order = 0)]
		public string category
		{
			get
			{
				return this.categoryField;
			}
			set
			{
				this.categoryField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 1)]
		public string awbPrefix
		{
			get
			{
				return this.awbPrefixField;
			}
			set
			{
				this.awbPrefixField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 2)]
		public string awbMaster
		{
			get
			{
				return this.awbMasterField;
			}
			set
			{
				this.awbMasterField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 3)]
		public string awbHouse
		{
			get
			{
				return this.awbHouseField;
			}
			set
			{
				this.awbHouseField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 4)]
		public airCarrier airCarrier
		{
			get
			{
				return this.airCarrierField;
			}
			set
			{
				this.airCarrierField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 5)]
		public string flightNumber
		{
			get
			{
				return this.flightNumberField;
			}
			set
			{
				this.flightNumberField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 6)]
		public System.DateTime flightDate
		{
			get
			{
				return this.flightDateField;
			}
			set
			{
				this.flightDateField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool flightDateSpecified
		{
			get
			{
				return this.flightDateFieldSpecified;
			}
			set
			{
				this.flightDateFieldSpecified = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 7)]
		public string masterUcr
		{
			get
			{
				return this.masterUcrField;
			}
			set
			{
				this.masterUcrField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 8)]
		public double maxGrossWeight
		{
			get
			{
				return this.maxGrossWeightField;
			}
			set
			{
				this.maxGrossWeightField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool maxGrossWeightSpecified
		{
			get
			{
				return this.maxGrossWeightFieldSpecified;
			}
			set
			{
				this.maxGrossWeightFieldSpecified = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 9)]
		public System.DateTime closeOutDateTime
		{
			get
			{
				return this.closeOutDateTimeField;
			}
			set
			{
				this.closeOutDateTimeField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool closeOutDateTimeSpecified
		{
			get
			{
				return this.closeOutDateTimeFieldSpecified;
			}
			set
			{
				this.closeOutDateTimeFieldSpecified = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 10)]
		public unLocation deliveryDestinationPort
		{
			get
			{
				return this.deliveryDestinationPortField;
			}
			set
			{
				this.deliveryDestinationPortField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 11)]
		public country deliveryTransportCountry
		{
			get
			{
				return this.deliveryTransportCountryField;
			}
			set
			{
				this.deliveryTransportCountryField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 12)]
		public shed deliveryDestinationShed
		{
			get
			{
				return this.deliveryDestinationShedField;
			}
			set
			{
				this.deliveryDestinationShedField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 13)]
		public transportMode deliveryTransportMode
		{
			get
			{
				return this.deliveryTransportModeField;
			}
			set
			{
				this.deliveryTransportModeField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order = 14)]
		public string deliveryTransportIdentity
		{
			get
			{
				return this.deliveryTransportIdentityField;
			}
			set
			{
				this.deliveryTransportIdentityField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 15)]
		public System.DateTime deliveryDestinationDate
		{
			get
			{
				return this.deliveryDestinationDateField;
			}
			set
			{
				this.deliveryDestinationDateField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool deliveryDestinationDateSpecified
		{
			get
			{
				return this.deliveryDestinationDateFieldSpecified;
			}
			set
			{
				this.deliveryDestinationDateFieldSpecified = value;
			}
		}
	}
}
