/*
 * Request message carrying the shipment identifier whose consolidation is wanted, under protobuf
 * tag 10.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System.Runtime.Serialization;
namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetConsolidationAssociatedToShipmentRequest
	{
		[DataMember]
		[ProtoMember(10)]
		public EntityIdentifierDto ShipmentIdentifier { get; set; }
	}

}
