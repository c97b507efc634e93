/*
 * Request message identifying the consolidation whose delivery note is fetched, under the generic
 * EntityIdentifier name.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetDeliveryNoteForConsolidationRequest
	{
		[DataMember (Order = 10)]
		[ProtoMember (10)]
		public EntityIdentifierDto EntityIdentifier { get; set; }
	}
}
