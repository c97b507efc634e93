/*
 * Pairs a configuration identifier with a single control date, exchanged through both the
 * data-contract and protobuf-net serializers.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
	[DataContract]
    [ProtoContract]
	public class JobCostingControlConfigurationDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid JobCostingControlConfigurationId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public DateTime JobCostingControlDate { get; set; }
	}
}
