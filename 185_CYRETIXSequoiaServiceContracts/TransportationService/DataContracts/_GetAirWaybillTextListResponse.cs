/*
 * Reply that lists air waybill text entries. The constructor starts the list empty, so a newly
 * built reply can be added to or iterated without a null check.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetAirWaybillTextListResponse
	{
		[DataMember]
        [ProtoMember(10)]
        public IList<AirWaybillTextDto> AirWaybillTextList { get; set; }

		public GetAirWaybillTextListResponse()
		{
			AirWaybillTextList = new List<AirWaybillTextDto>();
		}
	}
}
