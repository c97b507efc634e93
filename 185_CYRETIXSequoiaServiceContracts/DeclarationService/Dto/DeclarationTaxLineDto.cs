/*
 * Holds one tax line with its type and rate kept as plain strings, readable by both the WCF and
 * the protobuf-net serialisers.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract,
     ProtoContract]
    public class DeclarationTaxLineDto
    {
        [DataMember, ProtoMember(10)]
        public Guid TaxLineId { get; set; }

        [DataMember, ProtoMember(20)]
        public string TaxType { get; set; }

        [DataMember, ProtoMember(30)]
        public string TaxRate { get; set; }
    }
}
