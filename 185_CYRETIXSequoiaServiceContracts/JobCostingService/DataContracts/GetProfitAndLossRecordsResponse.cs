/*
 * Reply message carrying profit and loss summaries. It has no constructor default, so the list
 * stays null until something assigns it.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetProfitAndLossRecordsResponse
	{
		[DataMember]
		[ProtoMember(10)]
		public IList<ProfitAndLossSummaryDto> ProfitAndLossRecords { get; set; }
	}
}
