/*
 * Reply message carrying the job-costing enterprise configuration as one DTO, under protobuf tag
 * 10 and as a data member.
 */
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetJobCostingEnterpriseConfigurationResponse
	{
		[DataMember]
		[ProtoMember(10)]
		public JobCostingEnterpriseConfigurationDto JobCostingEnterpriseConfiguration { get; set; }
	}
}
