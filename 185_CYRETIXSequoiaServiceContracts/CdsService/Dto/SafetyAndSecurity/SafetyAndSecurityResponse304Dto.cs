/*
 * Carries an id and an optional acceptance time for a 304 response; a null time means none was
 * given.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityResponse304Dto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid SafetyAndSecurityResponse304Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public DateTime? AcceptanceDateAndTime { get; set; }
    }
}
