/*
 * Same shape as the 305 rejection DTO, with id, rejection time, reason and functional errors, but
 * declared as a separate type.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityResponse316Dto
    {
        /// <summary>
        /// Seeds an empty error list that protobuf-net adds read entries to; DataContractSerializer
        /// does not run this constructor, so the list can be null there.
        /// </summary>
        public SafetyAndSecurityResponse316Dto()
        {
            this.FunctionalErrors = new List<SafetyAndSecurityFunctionalErrorDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public Guid SafetyAndSecurityResponse316Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public DateTime? RejectionDateAndTime { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string RejectionReason { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public List<SafetyAndSecurityFunctionalErrorDto> FunctionalErrors { get; set; }
    }
}
