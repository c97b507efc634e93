/*
 * Holds a single statement code linked to a CPC code, serializable both as a WCF data contract and
 * by protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CpcAiStatementDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CpcAiStatementId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string AiStatementCode { get; set; }

        /// <summary>
        /// Plain bool, so an absent value reads as false.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public bool IsRequired { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string CpcCode { get; set; }
    }
}
