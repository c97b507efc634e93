/*
 * Request selecting declarations for an FSD by authorised trader Guid, reporting period DateTime
 * and branch reference string, sent as protobuf fields 10, 20 and 30.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetDeclarationsForFsdRequest
    {
        [DataMember, ProtoMember(10)]
        public Guid AuthorisedTraderId { get; set; }

        [DataMember, ProtoMember(20)]
        public DateTime ReportingPeriod { get; set; }

        [DataMember, ProtoMember(30)]
        public string BranchReference { get; set; }
    }
}
