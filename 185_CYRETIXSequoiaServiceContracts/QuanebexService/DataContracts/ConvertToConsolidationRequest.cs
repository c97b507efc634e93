/*
 * Request that names one record by its Guid Id, sent as protobuf tag 10 and as a WCF data member.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class ConvertToConsolidationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }
    }
}
