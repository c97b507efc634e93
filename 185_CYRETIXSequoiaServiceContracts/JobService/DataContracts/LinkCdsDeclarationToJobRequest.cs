/*
 * Request pairing a CDS declaration identifier, under tag 10, with the job identifier it is to be
 * linked to, under tag 20.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class LinkCdsDeclarationToJobRequest
    {
        [ProtoMember(10)]
        [DataMember]
        public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public EntityIdentifierDto JobIdentifier { get; set; }
    }
}
