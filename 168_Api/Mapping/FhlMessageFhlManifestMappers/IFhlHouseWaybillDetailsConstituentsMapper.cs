using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Api.Mapping.FhlMessageFhlManifestMappers
{
	public interface IFhlHouseWaybillDetailsConstituentsMapper
	{
		/// <summary>
		/// Maps the FHL data from a FhlHouseWaybillDetailsMessageObject into the mapped objects.
		/// </summary>
		/// <param name="fhlHouseWaybillDetails">The fhl house waybill details to map the FHL message data to.</param>
		/// <param name="fhlHouseWaybillDetailsMessageObject">The fhl house waybill details message object the data will be mapped from.</param>
		void MapFhlHouseWaybillDetails(IFhlHouseWaybillDetails fhlHouseWaybillDetails, FhlHouseWaybillDetailsMessageObject fhlHouseWaybillDetailsMessageObject);
	}
}
