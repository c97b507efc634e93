namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum NctsPartyType
	{
		NotSet = 0,
		Consignor = 1,
		Consignee = 2,
		Principal = 3,
		Destination = 4,
		ReturnCustomsOffice = 5,
		SecurityConsignee = 6,
	    SecurityConsignor = 7,
        SecurityCarrier = 8,
        // the party types of the NCTS arrival and unloading remarks (215's ArrivalMapper, UnloadingRemarksMapper)
        Representative = 9, DepartureCustomsOffice = 10, ControlCustomsOffice = 11, DestinationCustomsOffice = 12, DestinationTrader = 13,
        CrossBorderDriver = 14, Trader = 15, Declarant = 16, Seller = 17, Buyer = 18, EnquirerOrOther = 19, Unknown = 20
	}
}
