/*
 * Request carrying the CDS offline import declaration identifier whose linked job is looked up,
 * under protobuf tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetJobLinkedWithCdsOfflineImportDeclarationRequest
    {
        [ProtoMember(10)]
        [DataMember]
        public EntityIdentifierDto CdsOfflineImportDeclarationIdentifier { get; set; }
    }
}
