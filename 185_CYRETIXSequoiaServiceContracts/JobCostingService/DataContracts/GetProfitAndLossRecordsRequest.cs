/*
 * Request message pairing a general query DTO with a creation-date value for fetching profit and
 * loss records. The date is nullable, so it may be left unset.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetProfitAndLossRecordsRequest
	{
		[DataMember]
		[ProtoMember(10)]
		public SequoiaQueryDto SequoiaQuery { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public DateTime? LatestCreatedOn { get; set; }
	}
}
