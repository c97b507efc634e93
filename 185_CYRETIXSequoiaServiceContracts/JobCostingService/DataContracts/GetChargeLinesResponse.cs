/*
 * Reply message carrying charge line DTOs. The constructor creates the list empty, so a newly
 * built reply holds an empty list rather than null.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetChargeLinesResponse
	{
		[DataMember]
		[ProtoMember(10)]
		public IList<ChargeLineDto> ChargeLines { get; set; }

		public GetChargeLinesResponse()
		{
			ChargeLines = new List<ChargeLineDto>();
		}
	}
}
