/*
 * Carries one customs intervention entry of the safety and security data as a code and a free
 * text, tied to an item number.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityCustomsInterventionDto
    {
        [DataMember]
        [ProtoMember( 10 )]
        public Guid SafetyAndSecurityCustomsInterventionId { get; set; }
        /// <summary>
        /// ItemNumber is a plain int with no link to an item object, and a value of 0 cannot be
        /// told apart from unset.
        /// </summary>
        [DataMember]
        [ProtoMember( 20 )]
        public int ItemNumber { get; set; }
        [DataMember]
        [ProtoMember( 30 )]
        public string CustomsInterventionCode { get; set; }
        [DataMember]
        [ProtoMember( 40 )]
        public string CustomsInterventionText { get; set; }
    }
}
