/*
 * Reply message carrying VAT code DTOs. The constructor starts the list empty, so a newly built
 * reply holds an empty list rather than null.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetVatCodesResponse
	{
		[DataMember]
		[ProtoMember(10)]
		public IList<VatCodeDto> VatCodes { get; set; }

		public GetVatCodesResponse()
		{
			VatCodes = new List<VatCodeDto>();
		}
	}
}
