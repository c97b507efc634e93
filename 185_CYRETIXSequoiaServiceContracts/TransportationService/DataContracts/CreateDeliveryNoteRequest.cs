/*
 * Wraps the delivery note to be created, as a data member and as protobuf field 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class CreateDeliveryNoteRequest
	{
		[DataMember]
        [ProtoMember(10)]
		public DeliveryNoteDto DeliveryNote { get; set; }
	}
}
