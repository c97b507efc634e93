/*
 * Request applying one ShipmentStateLookupDto to every shipment in a list of identifiers, in a
 * single call.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class UpdateStateForShipmentsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public List<EntityIdentifierDto> ShipmentIdentifiers { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public ShipmentStateLookupDto ShipmentState { get; set; }

        /// <summary>
        /// Nullable, so a state change can be sent without any message log id.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public Guid? LatestMessageLogId { get; set; }
    }
}
