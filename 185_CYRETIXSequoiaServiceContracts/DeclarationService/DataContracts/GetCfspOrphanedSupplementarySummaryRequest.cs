/*
 * Request message naming a declaration by its Guid, under protobuf field 10, to fetch its orphaned
 * supplementary summary.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetCfspOrphanedSupplementarySummaryRequest
    {
        [DataMember, ProtoMember(10)]
        public Guid DeclarationId { get; set; }
    }
}
