/*
 * Reply message returning the transferred batch as a transfer batch DTO, under protobuf tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class TransferSalesToAccountingSystemResponse
	{
		[DataMember]
		[ProtoMember(10)]
		public TransferBatchDto TransferredBatch { get; set; }
	}
}
