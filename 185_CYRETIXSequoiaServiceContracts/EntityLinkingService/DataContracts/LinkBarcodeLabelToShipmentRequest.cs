/*
 * Request message linking a barcode label to a shipment, both as entity identifiers, the label
 * under tag 10 and the shipment under tag 20.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class LinkBarcodeLabelToShipmentRequest
	{
		[DataMember (Order = 10)]
		[ProtoMember (10)]
		public EntityIdentifierDto BarcodeLabelIdentier { get; set; }

		[DataMember (Order = 20)]
		[ProtoMember (20)]
		public EntityIdentifierDto ShipmentIdentifier { get; set; }
	}
}
