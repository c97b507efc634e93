/*
 * Request for one air waybill text entry, identified by the entity identifier in protobuf field
 * 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetAirWaybillTextRequest
	{
		[DataMember]
        [ProtoMember(10)]
		public EntityIdentifierDto EntityIdentifier { get; set;}
	}
}
