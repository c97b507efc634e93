/*
 * Response message carrying the collection note DTO found for a Quanebex inventory record, left
 * null when unset.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetCollectionNoteForQuanebexInventoryResponse
	{
		[DataMember (Order = 10)]
		[ProtoMember (10)]
		public CollectionNoteDto CollectionNote { get; set; }
	}
}
