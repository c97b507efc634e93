/*
 * Carries a notification time and a list of customs interventions for one response.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityResponse351Dto
    {
        /// <summary>
        /// Seeds the interventions list so protobuf-net readers get an empty list, not null, when
        /// none are sent; data-contract reading skips this constructor.
        /// </summary>
        public SafetyAndSecurityResponse351Dto()
        {
            this.CustomsInterventions = new List<SafetyAndSecurityCustomsInterventionDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public Guid SafetyAndSecurityResponse351Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public DateTime? NotificationDateAndTime { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public List<SafetyAndSecurityCustomsInterventionDto> CustomsInterventions { get; set; }
    }
}
