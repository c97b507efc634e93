/*
 * Request message naming the delivery note whose related consolidation identifier is looked up,
 * sent under field number 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetConsolidationIdentifierRelatedToDeliveryNoteRequest
	{
		[DataMember (Order = 10)]
		[ProtoMember (10)]
		public EntityIdentifierDto DeliveryNoteIdentifier { get; set; }
	}
}
