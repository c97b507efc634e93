namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	using System.Xml.Serialization;

	public enum BarcodeLabelType
	{
		[XmlEnum(Name = "NotSet")]
		NotSet = -1,

        [XmlEnum(Name = "MasterAwb")]
		Master = 0,

        [XmlEnum(Name = "HouseAwb")]
		Consignee = 1,
		HawbBarcoded = 2,
		MawbAndHawbCombinedBarcoded = 3,
	}
}
