/*
 * A flat summary of a declaration, with consignor and consignee reduced to strings and the status
 * held as text rather than the numeric StatusCode of the full declaration.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class UnassignedSafetyAndSecurityDeclarationSummaryDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid SafetyAndSecurityDeclarationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Consignor { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string Consignee { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string TraderReference { get; set; }

        /// <summary>
        /// Non-nullable, so an unset date reads back as DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public DateTime CreationDate { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string DeclarationStatus { get; set; }
    }
}
