/*
 * Request to build a new declaration from a movement, a template name and the movement's
 * associated entities.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.DataContracts
{
    [DataContract, ProtoContract]
    public class BuildNewCtcDeclarationRequest
    {
        public BuildNewCtcDeclarationRequest()
        {
            AssociatedEntities = new List<CtcMovementAssociatedEntityDto>();
        }

        [DataMember, ProtoMember(10)]
        public CtcMovementDto AssociatedMovement { get; set; }

        /// <summary>
        /// Tag 15 sits between 10 and 20. Protobuf tags identify fields on the wire, so the
        /// existing numbers must not change.
        /// </summary>
        [DataMember, ProtoMember(15)]
        public string TemplateName { get; set; }

        [DataMember, ProtoMember(20)]
        public IList<CtcMovementAssociatedEntityDto> AssociatedEntities { get; set; }
    }
}
