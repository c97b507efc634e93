/*
 * Request setting a shipment's Fwb status. The shipment is identified in field 10, and the status
 * is passed as a FwbStatusLookupDto in field 20, unlike the Fhl request, which uses an enum.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class UpdateFwbStatusRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto ShipmentIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public FwbStatusLookupDto FwbStatus { get; set; }
    }
}
