/*
 * Request to delete an Iata other charge code maintenance record, identified by the entity
 * identifier in protobuf field 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using ProtoBuf;
	
	[DataContract]
	[ProtoContract]
	public class DeleteIataOtherChargeCodeMaintenanceRequest
    {
        [DataMember]
        [ProtoMember(10)]
		public EntityIdentifierDto EntityIdentifier
		{
			get;
			set;
		}
	}
}
