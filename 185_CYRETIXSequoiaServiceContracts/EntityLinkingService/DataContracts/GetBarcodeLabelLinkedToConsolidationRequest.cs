/*
 * Request message carrying a consolidation identifier and an IsMaster flag, serializable by both
 * the WCF data contract serializer and protobuf-net.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System.Runtime.Serialization;
namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetBarcodeLabelLinkedToConsolidationRequest
	{
		[DataMember]
		[ProtoMember(10)]
		public EntityIdentifierDto ConsolidationIdentifier { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public bool IsMaster { get; set; }
	}
}
