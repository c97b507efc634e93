/*
 * Request carrying a movement and its associated entities for an update call.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class UpdateNctsCtcMovementRequest
    {
        public UpdateNctsCtcMovementRequest()
        {
            // The constructor supplies an empty list, so an update with no associated entities
            // needs no extra setup.
            AssociatedEntities = new List<CtcMovementAssociatedEntityDto>();
        }

        [DataMember, ProtoMember(10)]
        public CtcMovementDto CtcMovement { get; set; }

        [DataMember, ProtoMember(20)]
        public IList<CtcMovementAssociatedEntityDto> AssociatedEntities { get; set; }
    }
}
