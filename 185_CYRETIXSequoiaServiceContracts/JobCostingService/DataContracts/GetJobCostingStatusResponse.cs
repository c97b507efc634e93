/*
 * Reply message carrying the header status as a lookup DTO from the lookup service contracts
 * namespace.
 */
using ProtoBuf;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetJobCostingStatusResponse
	{
		[DataMember]
		[ProtoMember(10)]
		public JobCostingStatusLookupDto JobCostingHeaderStatus { get; set; }
	}
}
