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
        SecurityCarrier = 8
	}
}
