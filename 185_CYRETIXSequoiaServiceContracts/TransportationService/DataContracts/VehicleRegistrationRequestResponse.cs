/*
 * Delete, get-one, get-all and save messages for vehicle registrations. A single record is
 * addressed by an EntityIdentifierDto and carried as a VehicleRegistrationDto. The list request
 * has no members. Delete returns an empty response, so the reply itself signals completion.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class DeleteVehicleRegistrationRequest
    {
        /// <summary>
        /// Uses the same identifier shape as the get request, so an identifier used to fetch a
        /// record can also be used to delete it.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto VehicleRegistrationIdentifier { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class DeleteVehicleRegistrationResponse
    { }

    [DataContract]
    [ProtoContract]
    public class GetVehicleRegistrationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto VehicleRegistrationIdentifier { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetVehicleRegistrationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public VehicleRegistrationDto VehicleRegistration { get; set; }
    }        

    [DataContract]
    [ProtoContract]
    public class GetVehicleRegistrationsRequest
    { }

    [DataContract]
    [ProtoContract]
    public class GetVehicleRegistrationsResponse
    {
        /// <summary>
        /// Starting with an empty list lets server code add records directly. A reply built with no
        /// records then holds an empty list instead of null.
        /// </summary>
        public GetVehicleRegistrationsResponse()
        {
            VehicleRegistrations = new List<VehicleRegistrationDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<VehicleRegistrationDto> VehicleRegistrations { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class SaveVehicleRegistrationRequest
    {
        /// <summary>
        /// The record to store travels in VehicleRegistrationToSave.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public VehicleRegistrationDto VehicleRegistrationToSave { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class SaveVehicleRegistrationResponse
    {
        /// <summary>
        /// The result comes back in a separately named member, SavedVehicleRegistration, so callers
        /// read the outcome from the response rather than from their own request object.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public VehicleRegistrationDto SavedVehicleRegistration { get; set; }        
    }        
}
