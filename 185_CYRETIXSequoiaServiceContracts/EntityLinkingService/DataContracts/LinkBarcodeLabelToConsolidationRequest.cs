/*
 * Request message pairing a barcode label identifier under tag 10 with the consolidation
 * identifier under tag 20 it should be linked to.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System.Runtime.Serialization;
namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class LinkBarcodeLabelToConsolidationRequest
	{
		[DataMember]
		[ProtoMember(10)]
		public EntityIdentifierDto BarcodeLabelIdentier { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public EntityIdentifierDto ConsolidationIdentifier { get; set; }
	}

}
