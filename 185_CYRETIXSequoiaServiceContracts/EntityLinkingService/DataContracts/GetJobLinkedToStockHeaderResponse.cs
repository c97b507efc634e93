/*
 * Response message carrying the full job header DTO from the job contracts, found for a stock
 * header.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetJobLinkedToStockHeaderResponse
	{
		[DataMember (Order = 10)]
		[ProtoMember (10)]
		public JobHeaderDto JobHeader { get; set; }
	}
}
