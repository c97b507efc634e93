using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
	/// <summary>
	/// Mapper to map data into an IAirWaybillHeader entity from a fwbMessage object.
	/// </summary>
	public interface IAirWaybillHeaderFwbMapper
	{
		void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails);
	}
}
