/*
 * Request to build a new arrival from a movement and a named template. It can be serialized by
 * both DataContract and protobuf-net, using the tags shown.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.DataContracts
{
    [DataContract, ProtoContract]
    public class BuildNewCtcArrivalRequest
    {
        [DataMember, ProtoMember(10)]
        public CtcMovementDto AssociatedMovement { get; set; }

        [DataMember, ProtoMember(20)]
        public string TemplateName { get; set; }
    }
}
