/*
 * Reply that lists air waybill stock items. The constructor creates an empty list, so a reply
 * built by the service starts with a non-null collection even when it has no items.
 */
namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
	using System.Collections.Generic;
    using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
	using ProtoBuf;
	
	[DataContract]
	[ProtoContract]
	public class GetAirWaybillStockListResponse
	{
        [DataMember]
        [ProtoMember(10)]
		public IList<AirWaybillStockListItemDto> AirWaybillStockListItems { get; set; }

		public GetAirWaybillStockListResponse()
		{
			this.AirWaybillStockListItems = new List<AirWaybillStockListItemDto>();
		}
	}
}
