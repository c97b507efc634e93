/*
 * Carries the unloading-remarks state of one movement, keyed by its movement reference number, in
 * a form that both DataContractSerializer and protobuf-net can serialize.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.MovementState
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcMovementUnloadingRemarksStateDto
    {
        [DataMember]
        [ProtoMember(10)]
        public String MovementReferenceNumber { get; set; }

        /// <summary>
        /// This is non-nullable, so an unset or absent state reads as 0 rather than null.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Int32 UnloadingRemarksState { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public String UnloadingRemarksStateDescription { get; set; }
    }
}
