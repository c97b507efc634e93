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
		// the labels 052's shipment label defaulter sets: a ULD or a short label (by shipment category), or an air waybill label
		ULD = 4,
		ShortLabel = 5,
		AirWaybill = 6,
	}
}
