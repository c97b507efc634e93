/*
 * Holds a Guid id and two strings, AccountNumber and Identifier, for transfer between services;
 * the DataContract and ProtoContract attributes let both WCF and protobuf-net serialise it.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsBankDetailsDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsBankDetailsId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string AccountNumber { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Identifier { get; set; }
    }
}
