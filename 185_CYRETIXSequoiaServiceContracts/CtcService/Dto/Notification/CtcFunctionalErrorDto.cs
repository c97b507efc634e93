/*
 * A single error entry, kept as plain nullable fields that both the WCF data contract serialiser
 * and protobuf-net can carry; CtcResponse022Dto holds a list of these.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcFunctionalErrorDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string ErrorPointer { get; set; }

        /// <summary>
        /// Nullable, so an absent code stays null rather than becoming 0 and being confused with a
        /// real code 0.
        /// </summary>
        [DataMember]
        [ProtoMember(300)]
        public int? ErrorCode { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string ErrorReason { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string OriginalValue { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string ErrorDescription { get; set; }
    }
}
