/*
 * Request pairing the job header identifier, under tag 10, with the CDS offline export declaration
 * identifier, under tag 20; here the job comes first.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class LinkCdsOfflineExportDeclarationToJobRequest
    {
        [ProtoMember(10)]
        [DataMember]
        public EntityIdentifierDto JobHeaderIdentifier { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public EntityIdentifierDto CdsOfflineExportDeclarationIdentifier { get; set; }
    }
}
