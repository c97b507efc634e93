/*
 * Carries a 029 response by wrapping a whole CtcDeclarationDto and adding acceptance and release
 * dates and a control result with its time, code, controller and text.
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
    public class CtcResponse029Dto
    {
        /// <summary>
        /// Null when the message has no declaration; the nested object goes through the same two
        /// serialisers as this class.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public CtcDeclarationDto Declaration { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public DateTime? AcceptanceDate { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public DateTime? ReleaseDate { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public DateTime? ControlResultUtc { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string ControlResultCode { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string ControlledBy { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public string ControlResultText { get; set; }
    }
}
