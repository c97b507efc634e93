/*
 * Request to delete one air waybill text entry, identified only by the entity identifier sent as
 * protobuf field 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class DeleteAirWaybillTextRequest
	{
		[DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto EntityIdentifier { get; set;}
	}
}
