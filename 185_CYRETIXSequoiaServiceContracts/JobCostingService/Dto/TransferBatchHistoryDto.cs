/*
 * Records one history entry for a transfer batch as an identifier, free-text information and a
 * timestamp. Instances are nested in TransferBatchDto's history list.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
	[DataContract]
    [ProtoContract]
	public class TransferBatchHistoryDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid TransferBatchHistoryId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string TransferInformation { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public DateTime TimeStamp { get; set; }
	}
}
