/*
 * Request message for apportioning one charge line. It carries the consolidation and job-costing
 * header identifiers and the apportionment mode to use.
 */
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class ApportionChargeRequest
	{
		[DataMember]
		[ProtoMember(10)]
		public EntityIdentifierDto ConsolidationIdentifier { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public ChargeLineDto ChargeLineToApportion { get; set; }

		/// <summary>
		/// Tag 25 sits between 20 and 30. Protobuf-net matches members by these numbers, so
		/// existing tags must never be renumbered or reused.
		/// </summary>
		[DataMember]
		[ProtoMember(25)]
		public EntityIdentifierDto JobCostingHeaderIdentifier { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public ApportionmentMode ApportionmentMode { get; set; }
	}
}
