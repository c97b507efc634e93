namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum AirWaybillType
	{
		Master = 0,
		House = 1,
		MasterHouse = 2,
		// the value the air waybill header DTO mapper of the service contracts gives an unknown type
		Unknown = 3,
		// named by the air waybill rules of 161_Common (a historical waybill skips the prefix/master checks; a negotiated one the origin airport check)
		Historical = 4,
		Negotiated = 5,
		// an original (master) waybill, printed with prefix and master number (062 AirWaybillDataSource)
		Original = 6,
		// an air waybill sent to the carrier as an FWB / XFWB message (052's air waybill defaulters)
		Fwb = 7,
		Xfwb = 8,
		// the names the export client module's air waybill view model and view read (written for the build): an import waybill, and the master/house waybills
		Import = 9,
		MasterAirwayBill = Master,
		HouseAirwayBill = House
	}
}
