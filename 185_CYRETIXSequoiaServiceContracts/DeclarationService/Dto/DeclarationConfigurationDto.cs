/*
 * Serializable settings record for declarations: an id, a UseItemFavourites switch and an optional
 * CfspStartDate that is null when unset.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
	[DataContract, ProtoContract]
	public class DeclarationConfigurationDto
	{
		[DataMember, ProtoMember(5)]
		public Guid DeclarationConfigurationId { get; set; }

		[DataMember, ProtoMember(10)]
		public bool UseItemFavourites { get; set; }

		[DataMember, ProtoMember(15)]
		public DateTime? CfspStartDate { get; set; }
	}
}
