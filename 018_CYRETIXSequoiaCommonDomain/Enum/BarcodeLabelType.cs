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
		// the names the export client module's air waybill presenter reads (written for the build)
		MasterAirWaybill = Master,
		HouseAirWaybill = Consignee,
		// the names the export module's shipment and consolidation editors read (written for the build): a house waybill label, and the label of a master waybill consolidation or of a shipment
		House = Consignee,
		ConsolidationLabel = Master,
		ShipmentLabel = Consignee,
	}
}
